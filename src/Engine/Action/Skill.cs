using System;
using System.Collections.Generic;
using SharedEngine.Game;

namespace SharedEngine.Game
{
    /// <summary>What the skill runtime calls on a skill script.</summary>
    public interface ISkillScript
    {
        void Begin();
        void Update();
        void End();
        IEnumerator<Suspender> Coroutine();
    }
}

namespace SharedEngine
{
    /// <summary>A skill a character has. SKELETON: filled by the action part.</summary>
    public class Skill
    {
        public static Func<string, ISkillScript> CreateSkillScript;

        public enum Condition
        {
            ACT_READY,
            CANCELABLED,
            COMMON,
            DISABLE,
            FAIL,
            Idle,
            NEED_CLOSE,
            NOT_READY,
            Normal,
            Not,
            NotYet,
            Ok,
            OutOfCondition,
            OutOfRange,
            OutOfTarget,
            READY,
            Run,
            SUCCEEDED,
            SUCCESS,
            Use,
            Ready = READY,
        }

        public SkillTable.Property Property { get; private set; }
        public ISkillScript Script { get; private set; }

        public void Use(bool flag) { throw new NotImplementedException(); }
        /// <summary>A passive skill is used by the AI beside its active ones.</summary>
        public bool IsPassive { get { throw new NotImplementedException(); } }
        /// <summary>True when the cool-down is over and the script's condition (the AI one when byAI) says it can be cast.</summary>
        public bool IsAvailable(bool byAI) { throw new NotImplementedException(); }
    }

    /// <summary>The skill table. SKELETON: filled by the action part.</summary>
    public static class SkillTable
    {
        public class Property
        {
            public class FXInfo
            {
                public float delayTime;
                public string fxName;
                public string sfxName;
            }

            public int animCnt;
            public string animName;
            public float startTime;
            public FXInfo[] fxInfos;
            public TrailFXInfo[] TrailFXInfos;
            public float range;
            public string trig;
        }

        public class TrailFXInfo
        {
            public string fx;
            public string node;
        }
    }

    /// <summary>A coroutine's wait. SKELETON: filled by the action part.</summary>
    public class Suspender
    {
        public static Suspender Do() { throw new NotImplementedException(); }
        public static Suspender Do(float time) { throw new NotImplementedException(); }
    }
}
