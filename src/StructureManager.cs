using UnityEngine;

/// <summary>
/// Gives the scripts access to the scene's structures.
/// </summary>
public class StructureManager : MonoBehaviour
{
    public static StructureManager Instance { get; private set; }

    [SerializeField] public Mortar mortar;

    private void Awake()
    {
        Instance = this;
    }
}
