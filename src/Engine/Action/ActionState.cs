using System;
using System.Collections.Generic;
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

    /// <summary>
    /// A character's current action: the state name, the script that plays it, and the timing of its
    /// clips (nothing is drawn: each clip lasts its length, then OnDoneAnimation is called).
    /// </summary>
    public class ActionState
    {
        public static Func<string, string, IActionScript> CreateActionScript;

        /// <summary>
        /// How hard a state is to leave, by script class: a free state (not listed) gives way to any
        /// other; a busy one only to a stronger one, to its own script, or to "Finish"/"Cancel";
        /// crowd-control states give way to each other.
        /// </summary>
        private static readonly Dictionary<string, int> s_ranks = new Dictionary<string, int>
        {
            { "Casting", 1 }, { "DoSkill", 1 }, { "Dash", 1 }, { "BackDash", 1 }, { "Up", 1 }, { "MoveByStick", 1 },
            { "CCStun", CCRank }, { "CCAirborn", CCRank }, { "CCBack", CCRank }, { "CCDown", CCRank }, { "CCPull", CCRank }, { "CCSpringback", CCRank },
            { "Dead", 3 }, { "DeadBack", 3 }, { "DeadRaidBoss", 3 },
        };

        private const int CCRank = 2;

        private readonly RedCharacter m_actor;
        private string[] m_clips;
        private int m_clip;
        private float m_clipTime;
        private float m_clipLength;
        private bool m_inScript;

        internal ActionState(RedCharacter actor, string name, string scriptName, IActionScript script)
        {
            m_actor = actor;
            this.name = name;
            ScriptName = scriptName;
            Script = script;
        }

        /// <summary>The state name ("Idle", "Attack", "Casting", ...), as SetAction was given it.</summary>
        public string name { get; private set; }

        /// <summary>The script class the character's role plays the state with.</summary>
        public string ScriptName { get; private set; }

        public IActionScript Script { get; private set; }

        /// <summary>Seconds spent in the state (paused time not counted).</summary>
        public float Time { get; private set; }

        /// <summary>The clips being played, one after another.</summary>
        public string[] Clips { get { return m_clips; } }

        /// <summary>The clip playing now, or null when every clip has ended.</summary>
        public string CurrentClip { get { return IsDoneAnim ? null : m_clips[m_clip]; } }

        public bool IsDoneAnim { get { return null == m_clips || m_clip >= m_clips.Length; } }

        private int Rank { get { int rank; return s_ranks.TryGetValue(ScriptName, out rank) ? rank : 0; } }

        /// <summary>
        /// Sets the character's action; false where it may not change: a dead character (except into
        /// its death state), a paused one (except "Finish"/"Cancel" and crowd-control states, which hold
        /// once the pause ends), or a busy state that a weaker one may not break. "Cancel" ends the current
        /// state back to "Idle", "Finish" to the state the role gives next (Idle when none); the state the
        /// character is already in is kept as it is. A crowd-control reaction that ends clears the state
        /// it played.
        /// </summary>
        internal static bool Set(RedCharacter actor, string name)
        {
            ActionState current = actor.CurrentAction;
            bool end = "Finish" == name || "Cancel" == name;
            string role = actor.Data.Role;
            if (end)
                name = "Finish" == name && null != current ? CharacterTable.NextState(role, current.name) : "Idle";
            string scriptName = CharacterTable.StateScript(role, "Action", name);
            int rank;
            s_ranks.TryGetValue(scriptName, out rank);
            if (ActorScript.IsDead(actor))
            {
                if ("Dead" != name || (null != current && "Dead" == current.name))
                    return false;
            }
            else if (actor.IsPaused && !end && CCRank != rank)
                return false;
            if (null != current && current.name == name)
                return true;

            if (null != current && !end && !current.m_inScript && 0 != current.Rank)
            {
                if (rank <= current.Rank && !(CCRank == rank && CCRank == current.Rank))
                    return false;
            }

            IActionScript script = CreateActionScript(role, scriptName);
            script.Agent = actor;
            ActionState next = new ActionState(actor, name, scriptName, script);
            actor.CurrentAction = next;
            if (null != current)
            {
                current.Script.OnEnd();
                Abnormal reacted = Abnormal.OfReaction(current.name);
                if (null != reacted)
                    actor.RemoveAbnormal(reacted);
                actor.NotifyActionEnded(current.ScriptName);
            }
            if (actor.CurrentAction != next)
                return true;
            next.m_inScript = true;
            script.OnBegin();
            next.m_inScript = false;
            if (actor.CurrentAction == next)
                next.Play(script.GetAnimNames());
            return true;
        }

        /// <summary>Plays the clips from the first one.</summary>
        internal void Play(string[] clips)
        {
            m_clips = clips;
            m_clip = 0;
            m_clipTime = 0f;
        }

        /// <summary>Forces the length of the clips of this state from now on.</summary>
        internal void SetClipLength(float length)
        {
            m_clipLength = length;
        }

        /// <summary>One frame: the clips advance (a clip that ends calls OnDoneAnimation), then OnUpdate.</summary>
        internal void Update(float deltaTime)
        {
            Time += deltaTime;
            m_inScript = true;
            if (!IsDoneAnim)
            {
                m_clipTime += deltaTime;
                while (!IsDoneAnim && m_clipTime >= ClipLength() - 1E-4f)
                {
                    m_clipTime = Mathf.Max(0f, m_clipTime - ClipLength());
                    int index = m_clip++;
                    if ("Attack" == name)
                        Strike();
                    if (m_actor.CurrentAction == this)
                        Script.OnDoneAnimation(index);
                    if (m_actor.CurrentAction != this)
                        return;
                }
            }
            Script.OnUpdate();
            m_inScript = false;
        }

        /// <summary>
        /// Clip length: a forced one (SetAnimLength), else an attack swing lasts the attack interval, a
        /// skill's clip the skill row's AnimLength, any other the character row's AnimLength.
        /// </summary>
        private float ClipLength()
        {
            if (0f < m_clipLength)
                return m_clipLength;
            if ("Attack" == name)
                return m_actor.AtkInterval;
            Skill skill = m_actor.CastingSkill;
            if ("Skill" == name && null != skill && 0f < skill.Property.animLength)
                return skill.Property.animLength;
            return m_actor.Data.Float("AnimLength");
        }

        /// <summary>A swing of the attack state lands a normal attack on a live target in range.</summary>
        private void Strike()
        {
            if (ActorScript.IsTargetInRange(m_actor, m_actor.AtkRange))
                ActorScript.Hit(m_actor, m_actor.Target, ValueType.Ratio, 1000, AtkAttribute.Normal | AtkAttribute.basic);
        }
    }
}
