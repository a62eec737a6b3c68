/// <summary>
/// Visible states a worker can be in.
/// </summary>
[UnityEngine.HideInInspector]
public enum ANIMATION_STATE { IDLE, WALKING, WORKING };
