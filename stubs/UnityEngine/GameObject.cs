// Stand-in for Unity: an object of the scene that holds script components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        /// <summary>
        /// Every object of the loaded scene, for the host that plays Unity's part.
        /// </summary>
        public static readonly List<GameObject> SceneObjects = new List<GameObject>();

        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            SceneObjects.Add(this);
        }

        /// <summary>
        /// Finds active objects only, as Unity does.
        /// </summary>
        public static GameObject Find(string name)
        {
            return SceneObjects.Find(gameObject => gameObject.name == name && gameObject.activeSelf);
        }

        /// <summary>
        /// Components added while the object was inactive get Awake on its first activation.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                components.ForEach(Wake);
            }
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
            {
                Wake(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method on each component that has it; false when none has.
        /// </summary>
        public bool SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour component in components)
            {
                received |= component.Receive(methodName);
            }
            return received;
        }

        private static void Wake(MonoBehaviour component)
        {
            if (!component.awake)
            {
                component.awake = true;
                component.Receive("Awake");
            }
        }
    }
}
