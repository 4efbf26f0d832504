using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>What the AI state machine calls on an AI script.</summary>
    public interface IAIScript
    {
        Component Agent { set; }
        void BeginAI();
        IEnumerable<Suspender> UpdateAI();
        void EndAI();
        void OnNotifyFromActionState(string name);
        bool ChangeTransitionWhenSuspend(out string transition);
    }

    /// <summary>A character's AI. SKELETON: filled by the AI part.</summary>
    public class AIState
    {
        public static Func<string, string, IAIScript> CreateAIScript;
    }
}
