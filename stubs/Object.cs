// Stand-in for the Unity engine: the base of every engine object. A destroyed object compares
// equal to null, as in the engine.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool _Destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Destroys at once, where Unity waits until the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform._Children.ToList()) Destroy(child.gameObject);
                // Only OnDestroy is called here; Unity calls OnDisable first on enabled scripts.
                foreach (var behaviour in gameObject._Components.OfType<MonoBehaviour>().ToList()) behaviour.Call("OnDestroy");
                foreach (var component in gameObject._Components) component._Destroyed = true;
                gameObject.transform.parent?._Children.Remove(gameObject.transform);
                GameObject._All.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                (component as MonoBehaviour)?.Call("OnDestroy");
                component.gameObject._Components.Remove(component);
            }
            obj._Destroyed = true;
        }

        static Object Alive(Object obj) => obj is { _Destroyed: false } ? obj : null;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();
    }
}
