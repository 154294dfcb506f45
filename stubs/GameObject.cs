// Stand-in for the Unity engine: an object of the scene, holding its components. Every object
// made belongs to the one scene until it is destroyed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> _All = new List<GameObject>();
        internal readonly List<Component> _Components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            _All.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Adds first the components that the type's RequireComponent attributes name and the
        /// object lacks.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var requiredType in required._Types)
                {
                    if (requiredType != null && GetComponent(requiredType) == null) AddComponent(requiredType);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            _Components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => _Components.Find(type.IsInstanceOfType);

        public static GameObject Find(string name) => _All.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);

        /// <summary>
        /// Calls the named method on every script of the object, with the value where one is given
        /// and the method takes it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in _Components.OfType<MonoBehaviour>().ToList())
            {
                if (value == null || !behaviour.Call(methodName, value)) behaviour.Call(methodName);
            }
        }
    }
}
