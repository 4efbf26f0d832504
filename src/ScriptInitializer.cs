/*
 * On Awake, installs the RedScript factory methods and the buff replacement rule into the engine's
 * static hooks for actions, AI, buffs, triggers and skills.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 리플렉터에 이벤트 연결
/// </summary>
public class ScriptInitializer : MonoBehaviour
{
    public void Awake()
    {
        ActionState.CreateActionScript = RedScript.CreateActionScript;
        AIState.CreateAIScript = RedScript.CreateAIScript;
        BuffManager.CreateBuffScript = RedScript.CreateBuffScript;
        // New buffs are admitted or merged through ReplaceBuffRed.
        BuffManager.ReplaceBuff = RedScript.ReplaceBuffRed;
        TriggerCollision.CreateScript = RedScript.CreateTriggerScript;
        TriggerTarget.CreateScript = RedScript.CreateTargetScript;
        Skill.CreateSkillScript = RedScript.CreateSkillScript;
    }
}
