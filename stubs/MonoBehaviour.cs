// Stand-in for the Unity engine: the base of scripts. The engine calls their messages (Start,
// Update, OnDestroy...) by name, whatever their access, the most derived one first.
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _Started;

        internal bool Call(string method, params object[] args)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var info in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (info.Name == method && info.GetParameters().Length == args.Length)
                    {
                        info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
