using System.Linq;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;
using Xunit;

namespace Red.Tests
{
    public class AITests
    {
        private static float Distance(RedCharacter a, RedCharacter b)
        {
            return Vector3.Distance(a.transform.position, b.transform.position);
        }

        // A hero and an enemy find each other from Idle, switch to Battle, close in and trade hits.
        [Fact]
        public void BattleLoopsChaseTheTargetAndAttackIt()
        {
            Scene.New();
            RedCharacter hero = Scene.Spawn("Zhangfei", "Player");
            RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 12f);
            int enemyHP = enemy.Status.HP, heroHP = hero.Status.HP;

            Scene.Run(8f);

            Assert.Equal("Battle", hero.AI.name);
            Assert.IsType<AIBattleMelee>(hero.AI.Script);
            Assert.IsType<AIBattleEnemyMelee>(enemy.AI.Script);
            Assert.Same(enemy, hero.Target);
            Assert.Same(hero, enemy.Target);
            Assert.True(Distance(hero, enemy) <= hero.AtkRange);
            Assert.True(enemy.Status.HP < enemyHP);
            Assert.True(hero.Status.HP < heroHP);
        }

        // With no enemy in sight the leader runs to the battle area at speed 16.
        [Fact]
        public void IdleLeaderRunsToTheBattleArea()
        {
            Scene.New();
            RedCharacter leader = Scene.Spawn("Guanyu", "Player");
            new GameObject(ActorScript.BattleAreaName).transform.position = new Vector3(0f, 0f, 40f);

            Scene.Run(1f);

            Assert.Equal("Idle", leader.AI.name);
            Assert.Equal("MoveToPos", leader.CurrentAction.name);
            Assert.Equal(16f, leader.MoveController.Speed);
            Assert.InRange(leader.transform.position.z, 12f, 17f);
        }

        // The world boss leaves its idle gate when a hero comes into its range and its first
        // swing lands about 1.8 s into the cycle.
        [Fact]
        public void WorldBossStartsItsCycleWhenAnEnemyIsInRange()
        {
            Scene.New();
            RedCharacter boss = Scene.Spawn("WorldBoss", "Enemy");
            RedCharacter hero = Scene.Spawn("Guanyu", "Player", 0f, 30f);
            Scene.Run(1f);
            Assert.Equal("Idle", boss.AI.name);

            hero.transform.position = new Vector3(0f, 0f, 3f);
            int hp = hero.Status.HP;
            Scene.Run(1f);
            Assert.Equal("BossBattle", boss.AI.name);
            Assert.Equal(hp, hero.Status.HP);
            Scene.Run(1.5f);
            Assert.True(hero.Status.HP < hp);
        }

        // A battle AI can lose its target between its check and its move (a temptation resets it): the
        // lost target is out of every range and a move toward it goes nowhere, so the walk ends in Idle.
        [Fact]
        public void AMoveTowardALostTargetGoesNowhere()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            hero.ResetTarget();

            Assert.Equal(float.PositiveInfinity, ActorScript.GetDistance(hero, hero.Target));
            Assert.True(ActorScript.SetAction(hero, "MoveToPos"));
            ActorScript.MoveTo(hero, hero.Target);
            Scene.Run(0.5f);

            Assert.Equal(Vector3.zero, hero.transform.position);
            Assert.Equal("Idle", hero.CurrentAction.name);
        }

        // The whole scene: a party under its leader meets a group of enemies and one side falls.
        [Fact]
        public void BattleOfPartyAndEnemiesReachesAResult()
        {
            Scene.New();
            RedCharacter leader = Scene.Spawn("Guanyu", "Player");
            RedCharacter[] party = { leader, Scene.Spawn("Zhangfei", "Player", 2f, -2f, 1), Scene.Spawn("Huangzhong", "Player", -2f, -2f, 2) };
            foreach (RedCharacter hero in party)
                hero.Master = leader;
            RedCharacter[] enemies = { Scene.Spawn("Soldier", "Enemy", -2f, 30f), Scene.Spawn("Soldier", "Enemy", 2f, 30f, 1), Scene.Spawn("Archer", "Enemy", 0f, 33f, 2) };
            new GameObject(ActorScript.BattleAreaName).transform.position = new Vector3(0f, 0f, 30f);

            for (int i = 0; i < 120 && party.Any(c => !c.IsDead()) && enemies.Any(c => !c.IsDead()); ++i)
                Scene.Run(1f);

            Assert.NotEqual(party.Any(c => !c.IsDead()), enemies.Any(c => !c.IsDead()));
        }

        // A follower runs after its moving master at the master's speed and stays near it.
        [Fact]
        public void FollowerKeepsNearItsMaster()
        {
            Scene.New();
            RedCharacter leader = Scene.Spawn("Guanyu", "Player");
            RedCharacter follower = Scene.Spawn("Liubei", "Player", 0f, -3f, 1);
            follower.Master = leader;
            new GameObject(ActorScript.BattleAreaName).transform.position = new Vector3(0f, 0f, 60f);

            for (int i = 0; i < 6; ++i)
            {
                Scene.Run(0.5f);
                Assert.InRange(Distance(leader, follower), 0f, 8f);
            }
            Assert.True(leader.transform.position.z > 30f);
            Assert.Equal(16f, follower.MoveController.Speed);
        }

        // Enemy battle AIs target the first aggro: the attacker whose hits took the most HP, the first
        // one on a tie, whoever is nearer; a new top attacker takes the aggro over.
        [Fact]
        public void AggroPicksTheFirstAttacker()
        {
            Scene.New();
            RedCharacter enemy = Scene.Spawn("Soldier", "Enemy");
            RedCharacter near = Scene.Spawn("Zhangfei", "Player", 0f, 3f);
            RedCharacter far = Scene.Spawn("Huangzhong", "Player", 0f, 9f, 1);
            ActorScript.SetAI(near, "Prepare");
            ActorScript.SetAI(far, "Prepare");

            ActorScript.Hit(far, enemy, ValueType.Ratio, 1000, AtkAttribute.Normal | AtkAttribute.basic);
            ActorScript.Hit(near, enemy, ValueType.Ratio, 1000, AtkAttribute.Normal | AtkAttribute.basic);
            ActorScript.SetAI(enemy, "Battle");
            Scene.Run(0.1f);
            Assert.Same(far, enemy.Target);

            ActorScript.Hit(near, enemy, ValueType.Ratio, 3000, AtkAttribute.Normal | AtkAttribute.basic);
            Scene.Run(1.5f);
            Assert.Same(near, enemy.Target);
        }

        // A battle AI whose target is gone goes back to Idle, and so does one that never had a target.
        [Fact]
        public void BattleWithNoTargetGoesIdle()
        {
            Scene.New();
            RedCharacter hero = Scene.Spawn("Zhangfei", "Player");
            RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 2f);
            Scene.Run(0.5f);
            Assert.Equal("Battle", hero.AI.name);

            ActorScript.Hit(hero, enemy, ValueType.Ratio, 1000000, AtkAttribute.Normal | AtkAttribute.basic);
            Scene.Run(1.5f);
            Assert.True(enemy.IsDead());
            Assert.Equal("Idle", hero.AI.name);
            Assert.Null(hero.Target);

            RedCharacter soldier = Scene.Spawn("Soldier", "Enemy", 0f, 50f, 1);
            ActorScript.SetAI(soldier, "Battle");
            Scene.Run(0.5f);
            Assert.Equal("Idle", soldier.AI.name);
        }
        // A party hero stunned while casting takes up the fight again when the stun ends (its AI is
        // resumed by the cancelled cast, not left waiting for a skill that never comes); the soldier's
        // two pulls break its first swing.
        [Fact]
        public void HeroStunnedWhileCastingFightsOnAfterTheStun()
        {
            Scene.New();
            RedCharacter hero = Scene.Spawn("Guanyu", "Player");
            RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 2f);
            for (int i = 0; i < 40 && "Casting" != hero.CurrentAction.name; ++i)
                Scene.Run(0.05f);
            ActorScript.SendAbnormal(enemy, hero, Abnormal.STUN, null);
            Assert.Equal("CCStun", hero.CurrentAction.ScriptName);
            Assert.Null(hero.CastingSkill);

            for (int i = 0; i < 100 && "CCStun" == hero.CurrentAction.ScriptName; ++i)
                Scene.Run(0.05f);
            int hp = enemy.Status.HP;
            Scene.Run(4f);
            Assert.True(enemy.Status.HP < hp);
        }
    }
}
