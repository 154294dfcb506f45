// Stand-in for the Unity engine: a part attached to a GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// The components of type T on this object and on its active descendants, parents first.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            if (gameObject.activeInHierarchy)
            {
                found.AddRange(gameObject._Components.OfType<T>());
                foreach (var child in transform._Children) found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }
}
