// Stand-in for the game's audio toolkit, which can't be had here: it plays no sound, and logs the
// name of each one asked for.
using UnityEngine;

public static class AudioController
{
    public static void Play(string name) => Debug.Log(name);
}
