// Stand-in for the Unity editor's part: a script's context-menu command, and the gizmos of a
// selected object.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Editor
    {
        public static void RunContextMenu(MonoBehaviour script, string itemName)
        {
            script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(method => method.GetCustomAttribute<ContextMenu>()?._ItemName == itemName)
                .Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        public static void DrawGizmosSelected(GameObject selected)
        {
            foreach (var script in selected._Components.OfType<MonoBehaviour>()) script.Call("OnDrawGizmosSelected");
        }
    }
}
