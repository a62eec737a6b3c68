using UnityEngine;

/// <summary>
/// Scrolls a material's texture diagonally at the same speed on both axes.
/// </summary>
public class ILPIANO : MonoBehaviour
{
    public float speed;
    public Material materio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        materio.mainTextureOffset = materio.mainTextureOffset + Vector2.up * speed * Time.deltaTime;
        materio.mainTextureOffset = materio.mainTextureOffset + Vector2.right * speed * Time.deltaTime;
        // Both axes grow equally, so checking y alone wraps both back by one tile and keeps float
        // offsets small.
        if (materio.mainTextureOffset.y > 1)
        {
            materio.mainTextureOffset = materio.mainTextureOffset-Vector2.up;
            materio.mainTextureOffset -= Vector2.right;
        }
    }
}
