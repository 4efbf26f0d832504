using System;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Does Unity's part: makes the game object with ScriptInitializer (so Awake wires the factories),
/// then runs frames through the frame driver.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        new GameObject("ScriptInitializer").AddComponent<ScriptInitializer>();
        Console.WriteLine("ScriptInitializer.Awake ran; engine slots filled:");
        Console.WriteLine("  ActionState.CreateActionScript -> {0}", ActionState.CreateActionScript?.Method.Name);
        Console.WriteLine("  AIState.CreateAIScript         -> {0}", AIState.CreateAIScript?.Method.Name);
        Console.WriteLine("  BuffManager.CreateBuffScript   -> {0}", BuffManager.CreateBuffScript?.Method.Name);
        Console.WriteLine("  BuffManager.ReplaceBuff        -> {0}", BuffManager.ReplaceBuff?.Method.Name);
        Console.WriteLine("  TriggerCollision.CreateScript  -> {0}", TriggerCollision.CreateScript?.Method.Name);
        Console.WriteLine("  TriggerTarget.CreateScript     -> {0}", TriggerTarget.CreateScript?.Method.Name);
        Console.WriteLine("  Skill.CreateSkillScript        -> {0}", Skill.CreateSkillScript?.Method.Name);

        FrameDriver.Run(1f);
        Console.WriteLine("Ran {0} frames ({1:F2} s).", Time.frameCount, Time.time);
    }
}
