using System.Collections.Generic;
using System.Linq;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Input;
using UnityEngine;
using Xunit;

namespace Red.Tests
{
    public class ActionTests
    {
        /// <summary>A character whose AI is stopped, so the test alone sets its actions.</summary>
        // MoveToPos walks toward the goal at the move speed, facing it, and goes back to Idle on arrival.
        [Fact]
        public void MoveToPosWalksAtItsSpeedThenGoesIdle()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            Assert.Equal("Idle", hero.CurrentAction.name);

            Assert.True(ActorScript.SetAction(hero, "MoveToPos"));
            ActorScript.MoveTo(hero, new Vector3(10f, 0f, 0f));
            Scene.Run(1f);
            Assert.Equal("MoveToPos", hero.CurrentAction.name);
            Assert.Equal("zhangfei_walk_01", hero.CurrentAction.Clips[0]);
            Assert.InRange(hero.transform.position.x, 4.9f, 5.1f);
            Assert.Equal(Vector3.right, hero.transform.forward);

            Scene.Run(1.2f);
            Assert.Equal(new Vector3(10f, 0f, 0f), hero.transform.position);
            Assert.Equal("Idle", hero.CurrentAction.name);
        }

        // BackDash forces its clip to 0.4 s, leaves the target by half its attack range, then goes Idle.
        [Fact]
        public void BackDashLastsItsForcedClipLengthAndMovesAway()
        {
            Scene.New();
            RedCharacter archer = Scene.Still("Huangzhong", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 3f);
            archer.Target = enemy;

            Assert.True(ActorScript.SetAction(archer, "BackDash"));
            Scene.Run(0.35f);
            Assert.Equal("BackDash", archer.CurrentAction.name);
            Scene.Run(0.1f);
            Assert.Equal("Idle", archer.CurrentAction.name);
            Assert.True(Vector3.Distance(archer.transform.position, enemy.transform.position) > 3f);
        }

        // The clip rule: the attack clips play in order, each swing lasting the attack interval and
        // landing one normal hit when it ends; the state then plays them again.
        [Fact]
        public void AttackSwingsInClipOrderAndLandsAHitAsEachEnds()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            hero.Target = enemy;
            int hp = enemy.Status.HP;

            Assert.True(ActorScript.SetAction(hero, "Attack"));
            Assert.Equal(new[] { "zhangfei_attack_01", "zhangfei_attack_02" }, hero.CurrentAction.Clips);
            Assert.Equal(Vector3.forward, hero.transform.forward);
            Scene.Run(0.9f);
            Assert.Equal(hp, enemy.Status.HP);
            Scene.Run(0.2f);
            Assert.Equal("zhangfei_attack_02", hero.CurrentAction.CurrentClip);
            int afterOne = enemy.Status.HP;
            Assert.True(afterOne < hp);
            Scene.Run(1f);
            Assert.Equal("zhangfei_attack_01", hero.CurrentAction.CurrentClip);
            Assert.True(enemy.Status.HP < afterOne);

            // Out of range the swings land nothing.
            enemy.transform.position = new Vector3(0f, 0f, 20f);
            int far = enemy.Status.HP;
            Scene.Run(2f);
            Assert.Equal(far, enemy.Status.HP);
        }

        // OnDoneAnimation: the leader's button attack keeps swinging while the host holds Attack, and goes
        // Idle when a swing ends with the button released.
        [Fact]
        public void AttackBtnSwingsWhileTheSignalIsHeld()
        {
            Scene.New();
            RedCharacter leader = Scene.Still("Guanyu", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            leader.Target = enemy;
            VirtualInput.GetSignal(SignalCode.Attack).CurrentState = SignalState.Hold;

            Assert.True(ActorScript.SetAction(leader, "Attack"));
            Assert.IsType<AttackBtn>(leader.CurrentAction.Script);
            Scene.Run(2.1f);
            Assert.Equal("Attack", leader.CurrentAction.name);

            VirtualInput.GetSignal(SignalCode.Attack).CurrentState = SignalState.None;
            Scene.Run(1f);
            Assert.Equal("Idle", leader.CurrentAction.name);
        }

        // A knock-down stops the walk, holds off other actions, and hands back with Finish when its clip ends.
        [Fact]
        public void KnockDownStopsAndBlocksOtherActionsUntilItsClipEnds()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            ActorScript.SetAction(hero, "MoveToPos");
            ActorScript.MoveTo(hero, new Vector3(0f, 0f, 20f));

            Assert.True(ActorScript.SetAction(hero, "CCDown"));
            Assert.False(ActorScript.IsMoveToPos(hero));
            Assert.Equal("down_01", hero.CurrentAction.CurrentClip);
            Assert.False(ActorScript.SetAction(hero, "Attack"));
            Assert.True(ActorScript.SetAction(hero, "CCAirborn"));
            Scene.Run(0.45f);
            Assert.Equal("CCAirborn", hero.CurrentAction.name);
            Scene.Run(0.1f);
            Assert.Equal("Idle", hero.CurrentAction.name);
            Assert.True(ActorScript.SetAction(hero, "Attack"));
        }

        // A landed knock-down plays CCDown, whose Finish leads to Up and Up's to Idle; the state is
        // cleared when the reaction ends.
        [Fact]
        public void KnockDownPlaysDownThenUpThenIdleAndIsCleared()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);

            ActorScript.SendAbnormal(hero, enemy, Abnormal.knockDown, null);
            Assert.Equal("CCDown", enemy.CurrentAction.name);
            Assert.True(enemy.HasAbnormal(Abnormal.knockDown));
            Scene.Run(0.5f);
            Assert.Equal("Up", enemy.CurrentAction.name);
            Assert.False(enemy.HasAbnormal(Abnormal.knockDown));
            Scene.Run(0.5f);
            Assert.Equal("Idle", enemy.CurrentAction.name);
        }

        // The dead rule: death takes the role's Dead state (DeadBack slides the soldier back), and
        // after that no state change is taken, Finish included.
        [Fact]
        public void DeathTakesTheRolesDeadStateAndKeepsIt()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);
            enemy.transform.forward = Vector3.back;

            ActorScript.Hit(hero, enemy, ValueType.VALUE, 100000, AtkAttribute.Normal);
            Assert.True(enemy.IsDead());
            Assert.Equal("Dead", enemy.CurrentAction.name);
            Assert.IsType<DeadBack>(enemy.CurrentAction.Script);
            Assert.Equal("dead_02", enemy.CurrentAction.CurrentClip);

            Assert.False(ActorScript.SetAction(enemy, "Idle"));
            Assert.False(ActorScript.SetAction(enemy, "Finish"));
            Assert.False(ActorScript.SetAction(enemy, "Dead"));
            Scene.Run(1f);
            Assert.Equal("Dead", enemy.CurrentAction.name);
            Assert.InRange(enemy.transform.position.z, 6.9f, 7.1f);
        }

        // Stun holds the receiver in CCStun until its time ends; Frozen cancels a cast and pauses the
        // receiver (no action may start) for its time; Fear pauses it under its effect.
        [Fact]
        public void StunAndFrozenTakeTheActionAway()
        {
            Scene.New();
            RedCharacter hero = Scene.Still("Zhangfei", "Player");
            RedCharacter enemy = Scene.Still("Soldier", "Enemy", 0f, 2f);

            ActorScript.SendAbnormal(hero, enemy, Abnormal.STUN, null);
            Assert.Equal("CCStun", enemy.CurrentAction.name);
            Assert.False(ActorScript.SetAction(enemy, "Attack"));
            Scene.Run(2.9f);
            Assert.Equal("CCStun", enemy.CurrentAction.name);
            Scene.Run(0.2f);
            Assert.Equal("Idle", enemy.CurrentAction.name);

            enemy.Skills.First(skill => "더블어택" == skill.Name).Use(true);
            Assert.Equal("Casting", enemy.CurrentAction.name);
            ActorScript.SendAbnormal(hero, enemy, Abnormal.FROZEN, null);
            Assert.Equal("Idle", enemy.CurrentAction.name);
            Assert.Null(enemy.CastingSkill);
            Assert.True(enemy.IsPaused);
            Assert.False(ActorScript.SetAction(enemy, "Attack"));
            Scene.Run(3.1f);
            Assert.False(enemy.IsPaused);
            Assert.True(ActorScript.SetAction(enemy, "Attack"));

            // A stun that lands during a freeze holds once the freeze ends, until its own time ends.
            ActorScript.SendAbnormal(hero, enemy, Abnormal.FROZEN, null);
            Scene.Run(0.2f);
            ActorScript.SendAbnormal(hero, enemy, Abnormal.STUN, null);
            Scene.Run(2.9f);
            Assert.False(enemy.IsPaused);
            Assert.Equal("CCStun", enemy.CurrentAction.name);
            Scene.Run(0.2f);
            Assert.Equal("Idle", enemy.CurrentAction.name);

            // Fear pauses the receiver under its scare effect, which is returned when the fear ends.
            ActorScript.SendAbnormal(hero, enemy, Abnormal.FEAR, null);
            Assert.True(enemy.IsPaused);
            Assert.True(GameObject.Find("fx_common_cc_scare_01"));
            Scene.Run(3.1f);
            Assert.False(enemy.IsPaused);
            Assert.False(GameObject.Find("fx_common_cc_scare_01"));
        }

        // Coroutines: Do() waits for the next frame, Do(seconds) for that time; an unregistered one stops.
        [Fact]
        public void CoroutineWaitsANextFrameThenItsSeconds()
        {
            Scene.New();
            List<int> frames = new List<int>();
            ToOnCoroutine runner = Shared.SingleTon<ToOnCoroutine>.Instance;
            ToOnCoroutine.Command command = runner.Register(Routine(frames));
            Scene.Run(0.05f);
            Assert.Equal(new[] { 1 }, frames);
            Scene.Run(0.6f);
            Assert.Equal(new[] { 1, 2, 12 }, frames);
            Assert.False(command.IsExpired);

            runner.Unregister(command);
            Scene.Run(1f);
            Assert.Equal(3, frames.Count);
            Assert.True(command.IsExpired);
        }

        private static IEnumerator<Suspender> Routine(List<int> frames)
        {
            frames.Add(Time.frameCount);
            yield return Suspender.Do();
            frames.Add(Time.frameCount);
            yield return Suspender.Do(0.5f);
            frames.Add(Time.frameCount);
            yield return Suspender.Do(0.5f);
            frames.Add(Time.frameCount);
        }
    }
}
