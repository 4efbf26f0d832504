using System;
using System.Collections.Generic;

namespace SharedEngine.Game
{
    public delegate bool ReplaceBuffHandler(DataSources<Buff> currentBuffs, Buff newBuff, ref List<Buff> removeBuffs);

    /// <summary>What the buff runtime calls on a buff script. SKELETON: filled by the battle part.</summary>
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

    /// <summary>A buff on a character. SKELETON: filled by the battle part.</summary>
    public class Buff
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public int OverlapCnt { get; set; }

        public void Reset()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>A character's buffs. SKELETON: filled by the battle part.</summary>
    public class BuffManager
    {
        public static Func<string, IBuffScript> CreateBuffScript;
        public static ReplaceBuffHandler ReplaceBuff;

        public void Remove(BuffTable.Kind kind, int count)
        {
            throw new NotImplementedException();
        }
    }
}
