using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine.Game
{
    public delegate bool ReplaceBuffHandler(DataSources<Buff> currentBuffs, Buff newBuff, ref List<Buff> removeBuffs);

    /// <summary>What the buff runtime calls on a buff script.</summary>
    public interface IBuffScript
    {
        float GetLifeTime();
        float GetRepeatTime();
        void OnBegin();
        void OnRepeat();
        void OnUpdate();
        void OnEnd();
        void OnReset();
    }

    /// <summary>A buff on a character: its table row, its script and its clock.</summary>
    public class Buff
    {
        private float m_time;
        private float m_repeatTime;

        public Buff(BuffTable.Property property, IBuffScript script)
        {
            Property = property;
            Script = script;
            Type = property.type;
            Name = property.name;
            OverlapCnt = 1;
        }

        public string Type { get; set; }
        public string Name { get; set; }
        public int OverlapCnt { get; set; }
        public BuffTable.Property Property { get; private set; }
        public IBuffScript Script { get; private set; }
        public bool IsEnded { get; internal set; }

        /// <summary>Seconds since the buff began or was last reset.</summary>
        public float Time
        {
            get { return m_time; }
        }

        /// <summary>Starts the buff's lifetime and repeat clock again and tells the script (OnReset).</summary>
        public void Reset()
        {
            m_time = 0f;
            m_repeatTime = 0f;
            Script.OnReset();
        }

        /// <summary>One frame: OnUpdate, OnRepeat for each repeat time passed, then true when the lifetime is over.</summary>
        internal bool Update(float deltaTime)
        {
            Script.OnUpdate();
            m_time += deltaTime;
            float repeat = Script.GetRepeatTime();
            if (0f < repeat)
            {
                m_repeatTime += deltaTime;
                while (!IsEnded && m_repeatTime >= repeat - 1E-4f)
                {
                    m_repeatTime -= repeat;
                    Script.OnRepeat();
                }
            }
            float life = Script.GetLifeTime();
            return 0f < life && m_time >= life - 1E-4f;
        }
    }

    /// <summary>
    /// A character's buffs. Adding a buff by its table name makes its script through CreateBuffScript,
    /// asks ReplaceBuff with the current buffs (refused: the buff is not added), then runs OnBegin. Each
    /// frame runs OnUpdate, OnRepeat every GetRepeatTime() seconds when that is above 0, and OnEnd and
    /// removal once GetLifeTime() seconds have passed (0: until removed).
    /// </summary>
    public class BuffManager
    {
        public static Func<string, IBuffScript> CreateBuffScript;
        public static ReplaceBuffHandler ReplaceBuff;

        private readonly RedCharacter m_owner;
        private readonly List<Buff> m_buffs = new List<Buff>();

        public BuffManager(RedCharacter owner)
        {
            m_owner = owner;
        }

        public IEnumerable<Buff> Buffs
        {
            get { return m_buffs.ToArray(); }
        }

        /// <summary>Adds the buff of that table name from sender; the new buff, or null when refused or unknown.</summary>
        public Buff Add(RedCharacter sender, string name, RedParam param)
        {
            BuffTable.Property property = BuffTable.Property.Get(name);
            if (null == property)
                return null;
            IBuffScript script = CreateBuffScript(property.script);
            RedBuffScript red = script as RedBuffScript;
            if (null != red)
                red.Init(sender, m_owner, RedParam.WithDefaults(param, property.param), property);
            Buff buff = new Buff(property, script);
            List<Buff> removeBuffs = new List<Buff>();
            if (null != ReplaceBuff && !ReplaceBuff(new DataSources<Buff>(m_buffs), buff, ref removeBuffs))
                return null;
            foreach (Buff old in removeBuffs)
                End(old);
            m_buffs.Add(buff);
            script.OnBegin();
            return buff;
        }

        /// <summary>Ends up to count buffs of that kind, oldest first (count 0 or less: all of them).</summary>
        public void Remove(BuffTable.Kind kind, int count)
        {
            foreach (Buff buff in m_buffs.ToArray())
            {
                if (buff.Property.kind != kind || buff.IsEnded)
                    continue;
                End(buff);
                if (0 < count && 0 == --count)
                    return;
            }
        }

        /// <summary>Ends every buff of that name.</summary>
        public void Remove(string name)
        {
            foreach (Buff buff in m_buffs.ToArray())
                if (buff.Name == name)
                    End(buff);
        }

        internal void Update(float deltaTime)
        {
            foreach (Buff buff in m_buffs.ToArray())
                if (!buff.IsEnded && buff.Update(deltaTime))
                    End(buff);
        }

        /// <summary>Runs OnEnd once and takes the buff off.</summary>
        private void End(Buff buff)
        {
            if (buff.IsEnded)
                return;
            buff.IsEnded = true;
            m_buffs.Remove(buff);
            buff.Script.OnEnd();
        }
    }
}
