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

        /// <summary>A character of the row with its AI stopped, so it only does what the test asks.</summary>
        public static RedCharacter Still(string name, string tag, float x = 0f, float z = 0f)
        {
            RedCharacter actor = Spawn(name, tag, x, z);
            actor.AI.Stop();
            return actor;
        }

        /// <summary>A still character with no critical or dodge chance, so hits always land the same.</summary>
        public static RedCharacter Calm(string name, string tag, float x = 0f, float z = 0f)
        {
            RedCharacter actor = Still(name, tag, x, z);
            actor.Status.Add(StatusType.Base, ValueType.Critical, -actor.Status.GetValue(StatusType.Total, ValueType.Critical));
            actor.Status.Add(StatusType.Base, ValueType.Dodge, -actor.Status.GetValue(StatusType.Total, ValueType.Dodge));
            return actor;
        }

        /// <summary>Runs frames of 0.05 s for the given seconds.</summary>
        public static void Run(float seconds)
        {
            FrameDriver.Run(seconds, 0.05f);
        }
    }
}
