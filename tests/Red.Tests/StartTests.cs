/*
 * Checks that setting up a scene fills the engine's static factory slots (buff, action, AI,
 * trigger, skill scripts and buff replacement) with this game's script classes. It also checks
 * that an unknown name is logged and then makes the factory throw.
 */
using System;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using Xunit;

namespace Red.Tests
{
    public class StartTests
    {
        [Fact]
        public void AwakeFillsTheEngineSlotsWithRedScriptFactories()
        {
            // Clearing the slot first proves that Scene.New fills it, not a value left over from
            // an earlier test.
            BuffManager.CreateBuffScript = null;
            Scene.New();

            Assert.IsType<Stun>(BuffManager.CreateBuffScript("Stun"));
            Assert.IsType<Idle>(ActionState.CreateActionScript("Hero", "Idle"));
            Assert.IsType<AIBattleMelee>(AIState.CreateAIScript("Hero", "BattleMelee"));
            Assert.IsType<TSkillHit>(TriggerCollision.CreateScript("TSkillHit"));
            Assert.IsType<TTSkillHit>(TriggerTarget.CreateScript("TTSkillHit"));
            Assert.IsType<SEnemyInRange>(Skill.CreateSkillScript("SEnemyInRange"));
            Assert.Equal(RedScript.ReplaceBuffRed, BuffManager.ReplaceBuff);

            // A name no class has logs RedScript's error, and the factory then fails.
            Assert.Throws<ArgumentNullException>(() => BuffManager.CreateBuffScript("NoSuchBuff"));
            // Scene.New cleared Log.Lines, so this line can only come from the failed lookup just
            // above.
            Assert.Contains(Log.Lines, line => line.Contains("NoSuchBuff"));
        }
    }
}
