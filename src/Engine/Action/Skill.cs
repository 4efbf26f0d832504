using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SharedEngine.Game;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>What the skill runtime calls on a skill script.</summary>
    public interface ISkillScript
    {
        Skill.Condition GetCondition();
        Skill.Condition GetAICondition();
        void Begin();
        void Update();
        void End();
        IEnumerator<Suspender> Coroutine();
    }
}

namespace SharedEngine
{
    /// <summary>
    /// A skill a character has: its row, its script (made for the caster) and its cool-down. Use casts
    /// it through the caster's "Casting" and "Skill" states; DoSkill runs the script's Coroutine().
    /// </summary>
    public class Skill
    {
        public static Func<string, ISkillScript> CreateSkillScript;

        /// <summary>The answers of the scripts' conditions that mean "can cast" (every other one means "cannot").</summary>
        private static readonly HashSet<Condition> s_castable = new HashSet<Condition>
        {
            Condition.ACT_READY, Condition.COMMON, Condition.Normal, Condition.Ok, Condition.READY,
            Condition.Run, Condition.SUCCEEDED, Condition.SUCCESS, Condition.Use,
        };

        private readonly RedCharacter m_caster;
        private float m_readyTime;

        internal Skill(RedCharacter caster, string name)
        {
            m_caster = caster;
            Property = SkillTable.Get(name);
            Script = CreateSkillScript(Property.script);
            ((RedSkillScript)Script).Init(caster, Property);
        }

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

        /// <summary>The skill's name (its row's).</summary>
        public string Name { get { return Property.name; } }

        /// <summary>
        /// Casts the skill when it is available (byAI: by the script's AI condition) and the caster is
        /// casting nothing else and may enter "Casting"; the cool-down starts then.
        /// </summary>
        public void Use(bool byAI)
        {
            if (null != m_caster.CastingSkill || !IsAvailable(byAI))
                return;
            m_caster.CastingSkill = this;
            if (!ActorScript.SetAction(m_caster, "Casting"))
            {
                m_caster.CastingSkill = null;
                return;
            }
            m_readyTime = Time.time + Property.coolTime;
        }

        /// <summary>A passive skill is used by the AI beside its active ones.</summary>
        public bool IsPassive { get { return Property.passive; } }

        /// <summary>True when the cool-down is over and the script's condition (the AI one when byAI) says it can be cast.</summary>
        public bool IsAvailable(bool byAI)
        {
            return Time.time >= m_readyTime - 1E-4f && IsCastable(byAI ? Script.GetAICondition() : Script.GetCondition());
        }

        /// <summary>Whether a condition, in any script's spelling, means "can cast".</summary>
        public static bool IsCastable(Condition condition)
        {
            return s_castable.Contains(condition);
        }
    }

    /// <summary>The skill table (Data/skills.tsv: one row a skill).</summary>
    public static class SkillTable
    {
        private static Dictionary<string, Property> s_rows;

        /// <summary>A skill's row.</summary>
        public class Property
        {
            public class FXInfo
            {
                public float delayTime;
                public string fxName;
                public string sfxName;
            }

            public string name;
            /// <summary>The skill script class.</summary>
            public string script;
            public int animCnt;
            public string animName;
            /// <summary>Seconds each of the skill's clips lasts.</summary>
            public float animLength;
            public float startTime;
            /// <summary>Seconds in the "Casting" state before the skill fires.</summary>
            public float castTime;
            /// <summary>Seconds from a cast until the skill can be cast again.</summary>
            public float coolTime;
            public bool passive;
            public FXInfo[] fxInfos;
            public TrailFXInfo[] TrailFXInfos;
            public float range;
            public string trig;
            /// <summary>The numbers the script is given (Params column: "Param=value;...").</summary>
            public RedParam param;
        }

        public class TrailFXInfo
        {
            public string fx;
            public string node;
        }

        /// <summary>The row of that name, or null (logged).</summary>
        public static Property Get(string name)
        {
            if (null == s_rows)
                Load();
            Property property;
            s_rows.TryGetValue(name, out property);
            Log.Error(null != property, "SkillTable : {0} 존재하지 않아요.", name);
            return property;
        }

        private static void Load()
        {
            s_rows = new Dictionary<string, Property>();
            foreach (Dictionary<string, string> row in TableFile.Load("skills.tsv"))
            {
                Property property = new Property
                {
                    name = TableFile.Text(row, "Name"),
                    script = TableFile.Text(row, "Script"),
                    range = TableFile.Float(row, "Range"),
                    trig = TableFile.Text(row, "Trig"),
                    animName = TableFile.Text(row, "AnimName"),
                    animCnt = TableFile.Int(row, "AnimCnt"),
                    animLength = TableFile.Float(row, "AnimLength"),
                    startTime = TableFile.Float(row, "StartTime"),
                    castTime = TableFile.Float(row, "CastTime"),
                    coolTime = TableFile.Float(row, "CoolTime"),
                    passive = 0 != TableFile.Int(row, "Passive"),
                    fxInfos = TableFile.List(row, "FX").Select(cell => cell.Split(':')).Select(part => new Property.FXInfo
                    {
                        delayTime = float.Parse(part[0], CultureInfo.InvariantCulture),
                        fxName = part[1],
                        sfxName = part.Length > 2 ? part[2] : "",
                    }).ToArray(),
                    TrailFXInfos = TableFile.List(row, "TrailFX").Select(cell => cell.Split('@'))
                        .Select(part => new TrailFXInfo { fx = part[0], node = part[1] }).ToArray(),
                    param = TableFile.Params(row, "Params"),
                };
                s_rows[property.name] = property;
            }
        }
    }
}
