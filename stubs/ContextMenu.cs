// Stand-in for the Unity engine: a command of the script's menu in the editor, which the Editor
// stand-in runs.
using System;

namespace UnityEngine
{
    public class ContextMenu : Attribute
    {
        internal readonly string _ItemName;

        public ContextMenu(string itemName)
        {
            _ItemName = itemName;
        }
    }
}
