// Stand-in for Unity: a script component, whose messages Unity calls by name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Object
    {
        internal bool awake;

        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the parameterless method of that name, private ones and those of a base class
        /// too, as Unity does with its messages; false when the script has none.
        /// </summary>
        internal bool Receive(string methodName)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return true;
                }
            }
            return false;
        }
    }
}
