// Stand-in for the Unity engine: runs a script in the editor too.
using System;

namespace UnityEngine
{
    public class ExecuteInEditMode : Attribute
    {
    }
}
