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

    /// <summary>
    /// A character's AI: its current AI state and script, whose UpdateAI enumeration is stepped once a
    /// frame when its wait is over. A wait of time (Suspender.Do(seconds)) runs out or is cut short by
    /// Resume; a wait with no time (Suspender.Do()) after a step that started an action lasts until
    /// the action state's notification resumes the AI (otherwise it is one frame). While waiting, the
    /// script is asked each frame whether to change to another AI state (ChangeTransitionWhenSuspend).
    /// </summary>
    public class AIState
    {
        public static Func<string, string, IAIScript> CreateAIScript;

        private readonly RedCharacter m_actor;
        /// <summary>One script a script name, made on first use: BeginAI starts each session anew.</summary>
        private readonly Dictionary<string, IAIScript> m_scripts = new Dictionary<string, IAIScript>();
        private IEnumerator<Suspender> m_routine;
        private float m_wait;
        private bool m_suspended;
        private bool m_resumed;
        private float m_pause;

        public AIState(RedCharacter actor)
        {
            m_actor = actor;
        }

        /// <summary>The current AI state name ("Idle", "Battle", ...), or null when stopped.</summary>
        public string name { get; private set; }

        /// <summary>The script playing the current state, or null when stopped.</summary>
        public IAIScript Script { get; private set; }

        /// <summary>Changes to an AI state: the role maps it to a script, the old AI ends, the new one begins.</summary>
        public void Set(string state)
        {
            string scriptName = CharacterTable.StateScript(m_actor.Data.Role, "AI", state);
            IAIScript script;
            if (!m_scripts.TryGetValue(scriptName, out script))
            {
                script = CreateAIScript(m_actor.Data.Role, scriptName);
                script.Agent = m_actor;
                m_scripts[scriptName] = script;
            }
            IAIScript old = Script;
            name = state;
            Script = script;
            m_routine = null;
            m_wait = 0f;
            m_suspended = false;
            if (null != old)
                old.EndAI();
            script.BeginAI();
        }

        /// <summary>Ends the current wait: the AI steps again this frame (or the next, when it already stepped).</summary>
        public void Resume()
        {
            m_suspended = false;
            m_wait = 0f;
            m_resumed = true;
        }

        /// <summary>Holds the AI for a time (the character is paused).</summary>
        public void Pause(float time)
        {
            m_pause = Mathf.Max(m_pause, time);
        }

        /// <summary>Ends the current AI for good (the character died).</summary>
        public void Stop()
        {
            IAIScript old = Script;
            Script = null;
            name = null;
            m_routine = null;
            if (null != old)
                old.EndAI();
        }

        /// <summary>Tells the current AI which action state ended.</summary>
        public void Notify(string actionState)
        {
            if (null != Script)
                Script.OnNotifyFromActionState(actionState);
        }

        /// <summary>Runs one frame of the AI.</summary>
        public void Update(float deltaTime)
        {
            if (null == Script)
                return;
            if (m_pause > 0f)
            {
                m_pause -= deltaTime;
                return;
            }
            if (m_suspended || m_wait > 0f)
            {
                m_wait -= deltaTime;
                string transition;
                if (Script.ChangeTransitionWhenSuspend(out transition))
                {
                    Set(transition);
                    return;
                }
                if (m_suspended || m_wait > 1E-4f)
                    return;
            }
            Step();
        }

        private void Step()
        {
            if (null == m_routine)
                m_routine = Script.UpdateAI().GetEnumerator();
            IEnumerator<Suspender> routine = m_routine;
            ActionState action = m_actor.CurrentAction;
            m_resumed = false;
            bool running = routine.MoveNext();
            if (routine != m_routine)
                return;         // the step changed the AI (SetAI) or stopped it
            if (!running)
            {
                m_routine = null;   // the enumeration ran out: UpdateAI starts again next frame
                return;
            }
            m_wait = routine.Current.Time;
            // A wait with no time waits for the action this step started to notify; one that
            // started none (or that already notified) lasts a frame.
            m_suspended = m_wait <= 0f && !m_resumed && action != m_actor.CurrentAction;
        }
    }
}
