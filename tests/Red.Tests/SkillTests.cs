using System.Linq;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;
using Xunit;

namespace Red.Tests
{
    public class SkillTests
    {
        // A table skill casts through Casting and Skill (DoSkill), plays its FX after its start time,
        // spawns its trigger from the caster (SEnemyInRangeTrig: curse on the enemy, blessing on the caster),
        // goes back to Idle when its clip ends and waits its cool-down.
        [Fact]
        public void EnemyInRangeSkillCastsThroughCastingAndSkillAndSpawnsItsTrigger()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            Skill skill = hero.Skills.Single();

            Assert.True(skill.IsAvailable(false));
            skill.Use(false);
            Assert.Equal("Casting", hero.CurrentAction.name);
            Assert.Same(skill, hero.CastingSkill);
            Assert.True(hero.IsCastingBarShown);
            Assert.False(skill.IsAvailable(false));

            Scene.Run(0.05f);
            Assert.Equal("Skill", hero.CurrentAction.name);
            Assert.IsType<DoSkill>(hero.CurrentAction.Script);
            Assert.Equal("zhangfei_askill_01", hero.CurrentAction.CurrentClip);
            Assert.False(hero.IsCastingBarShown);
            Assert.DoesNotContain("fx_common_skill_start_01", FXPlayer.Instance.Played);

            Scene.Run(0.35f);
            Assert.Contains("fx_common_skill_start_01", FXPlayer.Instance.Played);
            Assert.Contains("sfx_common_skill_01", FXPlayer.Instance.Sounds);
            Assert.Contains(enemy.BuffManager.Buffs, buff => "축복과저주적군" == buff.Name);
            Assert.Contains(hero.BuffManager.Buffs, buff => "축복과저주아군" == buff.Name);
            Scene.Run(0.5f);
            Assert.Equal("Idle", hero.CurrentAction.name);
            Assert.Null(hero.CastingSkill);

            Scene.Run(9f);
            Assert.False(skill.IsAvailable(false));
            Scene.Run(0.2f);
            Assert.True(skill.IsAvailable(false));
        }

        // Guanyu's 청룡참 plays its FX, holds its trail effect while it runs, and lands its three timed
        // triggers (GuanyuAT1..3) on the enemy in range.
        [Fact]
        public void GuanyuSkillRunsItsTimelineOfThreeHits()
        {
            Scene.New();
            RedCharacter leader = Scene.Still("Guanyu", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            int hp = enemy.Status.HP;

            leader.Skills.Single().Use(false);
            Scene.Run(0.1f);
            Assert.True(GameObject.Find("fx_hr_guanyu_trail_01"));
            Assert.DoesNotContain("fx_hr_guanyu_askill_01", FXPlayer.Instance.Played);
            Scene.Run(0.3f);
            Assert.Contains("fx_hr_guanyu_askill_01", FXPlayer.Instance.Played);
            Assert.Equal(hp, enemy.Status.HP);
            Scene.Run(0.4f);
            int afterOne = enemy.Status.HP;
            Assert.True(afterOne < hp);
            Scene.Run(0.7f);
            Assert.True(enemy.Status.HP < afterOne);
            Scene.Run(0.6f);
            Assert.Equal("Idle", leader.CurrentAction.name);
            Assert.False(GameObject.Find("fx_hr_guanyu_trail_01"));
        }

        // Liubei's heal skill heals the friend in range whose HP ratio is lowest.
        [Fact]
        public void HealSkillHealsTheWoundedFriend()
        {
            Scene.New();
            RedCharacter healer = Scene.Still("Liubei", "Player");
            RedCharacter friend = Scene.Still("Zhangfei", "Player", 3f, 0f);
            friend.Status.HP = friend.Status.MaxHP / 2;

            healer.Skills.Single().Use(true);
            Scene.Run(1f);
            Assert.True(friend.Status.HP > friend.Status.MaxHP / 2);
        }

        // A skill whose target dies during the cast, with no other enemy in range, fires at no one (its search finds none).
        [Fact]
        public void ASkillWhoseTargetDiedAndNoOtherIsInRangeFiresAtNoOne()
        {
            Scene.New();
            RedCharacter archer = Scene.Still("Archer", "Enemy");
            RedCharacter hero = Scene.Still("Soldier", "Player", 0f, 5f);
            archer.Target = hero;
            archer.Skills.Single().Use(true);
            Assert.Equal("Casting", archer.CurrentAction.name);
            ActorScript.Hit(hero, hero, ValueType.VALUE, 100000, AtkAttribute.Direct);
            Scene.Run(2f);
            Assert.Equal("Idle", archer.CurrentAction.name);
        }

        // A condition that says "cannot" (STriggerHeal's FAIL: nobody below 90%) casts nothing.
        [Fact]
        public void ASkillWhoseConditionSaysCannotIsNotCast()
        {
            Scene.New();
            RedCharacter healer = Scene.Still("Liubei", "Player");
            Skill heal = healer.Skills.Single();

            Assert.False(heal.IsAvailable(true));
            heal.Use(true);
            Assert.Equal("Idle", healer.CurrentAction.name);
            Assert.Null(healer.CastingSkill);
            Scene.Run(1f);
            Assert.Equal("Idle", healer.CurrentAction.name);
        }

        // Every script's "can cast" word is castable and its "cannot" word is not.
        [Fact]
        public void EveryConditionSpellingIsReadAsCanOrCannot()
        {
            Skill.Condition[] can = { Skill.Condition.Run, Skill.Condition.ACT_READY, Skill.Condition.SUCCEEDED,
                Skill.Condition.SUCCESS, Skill.Condition.Ok, Skill.Condition.Use, Skill.Condition.READY,
                Skill.Condition.Ready, Skill.Condition.Normal, Skill.Condition.COMMON };
            Skill.Condition[] cannot = { Skill.Condition.OutOfCondition, Skill.Condition.NOT_READY,
                Skill.Condition.CANCELABLED, Skill.Condition.FAIL, Skill.Condition.OutOfRange, Skill.Condition.OutOfTarget,
                Skill.Condition.DISABLE, Skill.Condition.NotYet, Skill.Condition.Not, Skill.Condition.NEED_CLOSE,
                Skill.Condition.Idle };
            Assert.All(can, c => Assert.True(Skill.IsCastable(c), c.ToString()));
            Assert.All(cannot, c => Assert.False(Skill.IsCastable(c), c.ToString()));
        }

        // A cast cancelled during Casting (its cast time) plays the cancel FX and never fires.
        [Fact]
        public void ACancelledCastDoesNotFire()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            int hp = hero.Status.HP;

            enemy.Skills.First(skill => "더블어택" == skill.Name).Use(true);
            Scene.Run(0.5f);
            Assert.Equal("Casting", enemy.CurrentAction.name);
            Assert.True(ActorScript.SetAction(enemy, "Cancel"));
            Assert.Equal("Idle", enemy.CurrentAction.name);
            Assert.Null(enemy.CastingSkill);
            Assert.Contains("fx_common_skill_cancel_01", FXPlayer.Instance.Played);

            Scene.Run(4f);
            Assert.Equal(hp, hero.Status.HP);
            Assert.DoesNotContain("fx_mt_orcswordman_doubleattack_01", FXPlayer.Instance.Played);
        }

        // 연속베기 cut by Cancel in its Skill state gives back the move speed its coroutine added.
        [Fact]
        public void ASkillCutByCancelGivesBackItsMoveSpeedBonus()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhanghe", "Player");
            hero.Target = Scene.Still("Soldier", "Enemy", 0f, 2f);
            int speed = hero.Status.GetValue(StatusType.Total, ValueType.movespeed);

            hero.Skills.First(skill => "연속베기" == skill.Name).Use(true);
            Scene.Run(0.5f);
            Assert.True(ActorScript.SetAction(hero, "Cancel"));
            Scene.Run(6f);
            Assert.Equal(speed, hero.Status.GetValue(StatusType.Total, ValueType.movespeed));
        }
    }
}
