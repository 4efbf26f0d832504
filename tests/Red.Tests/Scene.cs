using UnityEngine;
using Xunit;

// The engine keeps one scene in statics, as Unity does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Red.Tests
{
    /// <summary>Does Unity's part for a test: a fresh scene with the ScriptInitializer awake.</summary>
    public static class Scene
    {
        public static ScriptInitializer New(int seed = 1)
        {
            FrameDriver.Reset();
            Random.InitState(seed);
            SharedEngine.Log.Lines.Clear();
            return new GameObject("ScriptInitializer").AddComponent<ScriptInitializer>();
        }

        public static RedCharacter Spawn(string name, string tag, float x = 0f, float z = 0f, int index = 0)
        {
            return RedCharacter.Spawn(name, tag, new Vector3(x, 0f, z), index);
        }

        /// <summary>Runs frames of 0.05 s for the given seconds.</summary>
        public static void Run(float seconds)
        {
            FrameDriver.Run(seconds, 0.05f);
        }
    }
}
