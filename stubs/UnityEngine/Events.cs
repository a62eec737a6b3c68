// Stand-in for Unity: events whose listeners are plain delegates.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>
    /// This stub keeps only listeners added in code, while Unity's UnityEvent also calls the
    /// persistent listeners set in the inspector.
    /// </summary>
    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void RemoveListener(UnityAction call)
        {
            listeners -= call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}
