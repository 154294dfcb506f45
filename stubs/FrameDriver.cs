// Stand-in for the Unity engine: its loop. Each frame it starts the scripts that have not
// started, then calls FixedUpdate, Update and LateUpdate on the enabled scripts of active objects.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FrameDriver
    {
        public static void Run(int frames = 1, float deltaTime = 0.02f)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.deltaTime = Time.fixedDeltaTime = deltaTime;
                foreach (var script in Scripts().Where(script => !script._Started))
                {
                    script._Started = true;
                    script.Call("Start");
                }
                foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate" })
                {
                    foreach (var script in Scripts()) script.Call(message);
                }
                Time.time += deltaTime;
                Input.EndFrame();
            }
        }

        /// <summary>
        /// Empties the scene, sets the time back to 0 and lets go of the input, for a new scene.
        /// </summary>
        public static void Reset()
        {
            GameObject._All.Clear();
            Time.deltaTime = Time.fixedDeltaTime = Time.time = 0f;
            Input.Reset();
        }

        static List<MonoBehaviour> Scripts()
        {
            return GameObject._All.Where(gameObject => gameObject.activeInHierarchy)
                .SelectMany(gameObject => gameObject._Components.OfType<MonoBehaviour>())
                .Where(script => script.enabled).ToList();
        }
    }
}
