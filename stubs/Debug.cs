// Stand-in for the Unity engine: the console log, written to standard error.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}
