// Stand-in for the Unity engine: names the components that AddComponent adds with a script.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type[] _Types;

        public RequireComponent(Type type, Type type2 = null, Type type3 = null)
        {
            _Types = new[] { type, type2, type3 };
        }
    }
}
