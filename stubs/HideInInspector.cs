// Stand-in for the Unity engine: hides a field in the inspector.
using System;

namespace UnityEngine
{
    public class HideInInspector : Attribute
    {
    }
}
