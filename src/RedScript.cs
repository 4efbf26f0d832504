using System;
using System.Collections.Generic;
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 특정한 상황에서 리플렉트를 추가 실행시켜 준다.
/// </summary>
public class RedScript
{
    /// <summary>
    /// 버프 리플렉트 실행.
    /// </summary>
    public static bool ReplaceBuffRed(DataSources<Buff> currentBuffs, Buff newBuff, ref List<Buff> removeBuffs)
    {
        // 버프가 아니면 true;
        if (string.IsNullOrEmpty(newBuff.Type))
            return true;

        // This decides whether newBuff may be added; buffs with an empty Type are always allowed.
        bool canAddBuff = true;

        // 같은 BuffType의 버프가 있으면 덮어 씌울 수 없다.
        foreach (Buff current in currentBuffs.Items)
        {
            // Only buffs sharing newBuff's Type are considered. If any exists, the new buff is
            // refused.
            if (string.IsNullOrEmpty(current.Type) || current.Type != newBuff.Type)
                continue;

            // When the name also matches, the existing buff has its overlap count updated and its
            // time reset instead.
            if (current.Name == newBuff.Name)
            {
                current.OverlapCnt += newBuff.OverlapCnt;
                current.Reset();
            }

            canAddBuff = false;
        }

        return canAddBuff;
    }

    /// <summary>
    /// 트리거 콜리전 스크립트 생성.
    /// </summary>
    public static ITriggerCollisionScript CreateTriggerScript(string name)
    {
        // Type.GetType with a bare name looks only in the calling assembly and mscorlib, so each
        // script class must live in this assembly, outside any namespace.
        Type type = Type.GetType(name);

        // Log.Error logs when its condition is false.
        Log.Error(null != type, "TriggerScript : {0} 존재하지 않아요.", name);

        // A null type still reaches CreateInstance, which throws ArgumentNullException. A type
        // that does not implement the interface yields null through the as cast.
        return Activator.CreateInstance(type) as ITriggerCollisionScript;
    }

    /// <summary>
    /// 트리거 타겟 스크립트 생성.
    /// </summary>
    public static ITriggerTargetScript CreateTargetScript(string scriptName)
    {
        Type type = Type.GetType(scriptName);

        Log.Error(null != type, "TargetTriggerScript : {0} 스크립트가 존재하지 않아요.", scriptName);

        return Activator.CreateInstance(type) as ITriggerTargetScript;
    }

    /// <summary>
    /// 스킬 스크립트 생성.
    /// </summary>
    public static ISkillScript CreateSkillScript(string scriptName)
    {
        Type type = Type.GetType(scriptName);

        Log.Error(null != type, "SkillScript : {0} 스크립트가 존재하지 않아요.", scriptName);

        return Activator.CreateInstance(type) as ISkillScript;
    }

    /// <summary>
    /// 버프 스크립트 생성.
    /// </summary>
    public static IBuffScript CreateBuffScript(string scriptName)
    {
        Type type = Type.GetType(scriptName);

        Log.Error(null != type, "IBuffScript : {0} 스크립트가 존재하지 않아요.", scriptName);

        return Activator.CreateInstance(type) as IBuffScript;
    }

    /// <summary>
    /// 액션 스크립트 생성.
    /// </summary>
    public static IActionScript CreateActionScript(string role, string scriptName)
    {
        Type type = Type.GetType(scriptName);

        Log.Error(null != type, "ActionScript : {0} 존재하지 않아요.", scriptName);

        return Activator.CreateInstance(type) as IActionScript;
    }

    /// <summary>
    /// AI 스크립트 생성.
    /// </summary>
    public static IAIScript CreateAIScript(string role, string scriptName)
    {
        // The class name gets an AI prefix, e.g. scriptName "Melee" looks up AIMelee.
        string name = string.Format("{0}{1}", "AI", scriptName);
        Type type = Type.GetType(name);

        Log.Error(null != type, "AIScript : {0} 존재하지 않아요.", name);

        return Activator.CreateInstance(type) as IAIScript;
    }
}
