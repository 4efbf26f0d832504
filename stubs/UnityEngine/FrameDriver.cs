// Stand-in for Unity's player loop: the example and the tests call it to run frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class FrameDriver
    {
        /// <summary>Runs one frame: advances Time, then calls Start (once) and Update on every live, enabled behaviour.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            foreach (GameObject go in new List<GameObject>(GameObject.s_scene))
            {
                foreach (Component component in go.Components)
                {
                    if (!(component is MonoBehaviour behaviour) || !behaviour || !behaviour.enabled || !go.activeSelf)
                        continue;
                    if (!behaviour.m_started)
                    {
                        behaviour.m_started = true;
                        GameObject.Message(behaviour, "Start");
                    }
                    GameObject.Message(behaviour, "Update");
                }
            }
        }

        /// <summary>Runs frames of deltaTime for the given seconds.</summary>
        public static void Run(float seconds, float deltaTime = 0.05f)
        {
            for (float t = 0f; t < seconds - 1E-4f; t += deltaTime)
                Step(deltaTime);
        }

        /// <summary>Destroys every game object and sets the clock back to 0, for a new scene.</summary>
        public static void Reset()
        {
            foreach (GameObject go in new List<GameObject>(GameObject.s_scene))
                Object.Destroy(go);
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
        }
    }
}
