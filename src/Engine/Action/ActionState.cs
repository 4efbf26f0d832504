using System;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>What the action-state machine calls on an action script.</summary>
    public interface IActionScript
    {
        Component Agent { set; }
        string[] GetAnimNames();
        void OnBegin();
        void OnUpdate();
        void OnEnd();
        void OnDoneAnimation(int index);
    }

    /// <summary>A character's current action. SKELETON: filled by the action part.</summary>
    public class ActionState
    {
        public static Func<string, string, IActionScript> CreateActionScript;

        public string name { get; private set; }
    }
}
