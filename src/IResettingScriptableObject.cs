/// <summary>
/// Contract for assets whose runtime state is reset through Reset().
/// </summary>
public interface IResettingScriptableObject
{
    void Reset();
}
