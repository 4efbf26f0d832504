/*
 * Checks the battle rules one case per test. Each test starts a new scene with Scene.New and
 * places Soldiers or heroes with Scene.Calm. It then sends buffs, abnormal states, hits or heals
 * through ActorScript and moves the clock forward with Scene.Run. Last, it asserts exact HP, stat,
 * resistance or buff-list values. Most expected numbers are worked by hand from a Soldier's 1500
 * HP, Atk 80 and Def 20, and timed checks count from the start of the test, so changing the order
 * or length of the Run calls changes what each assertion sees.
 */
using System.Collections.Generic;
using System.Linq;
using SharedEngine.Game;
using Xunit;

namespace Red.Tests
{
    /// <summary>The battle part: buffs by their table names, and the rules they rest on.</summary>
    public class BattleTests
    {
        /// <summary>A Soldier (1500 HP, Atk 80, Def 20) with no critical and no dodge chance, so hits are exact.</summary>
        private static int Dodge(RedCharacter actor)
        {
            // The total Dodge value is the sum the reflex and 투기 tests watch grow as stacks are
            // added and fall back to 0 when they are dropped.
            return actor.Status.GetValue(StatusType.Total, ValueType.Dodge);
        }

        [Fact]
        public void AddStatusRatioSpeedsUpForItsLifetimeThenRestores()
        {
            Scene.New();
            RedCharacter soldier = Scene.Calm("Soldier", "Enemy");
            ActorScript.Buff(soldier, soldier, "AddStatusRatio", null);
            // The interval is checked to 3 decimals: the base 1 s divided by 1.2 gives about 0.833
            // s, and the move speed goes from the base 4 to 4 × 1.2 = 4.8.
            Assert.Equal(1f / 1.2f, soldier.AtkInterval, 3);
            Assert.Equal(4.8f, soldier.MoveSpeed, 3);
            // 응원's AtkInterval stat takes its 100 ms off the interval.
            ActorScript.Buff(soldier, soldier, "응원", null);
            Assert.Equal(1f / 1.2f - 0.1f, soldier.AtkInterval, 3);
            // 5.1 s is past the lifetime of both buffs, so the list must be empty and both values
            // back at their base of 1 s and 4 exactly.
            Scene.Run(5.1f);
            Assert.Empty(soldier.BuffManager.Buffs);
            Assert.Equal(1f, soldier.AtkInterval, 3);
            Assert.Equal(4f, soldier.MoveSpeed, 3);
        }

        [Fact]
        public void PassiveHpAndResistanceComeOffExactly()
        {
            Scene.New();
            RedCharacter soldier = Scene.Calm("Soldier", "Enemy");
            // 투신 gives a general resistance of 300 to every state; 천봉원수 its own 300 to STUN.
            ActorScript.Buff(soldier, soldier, "투신", null);
            ActorScript.Buff(soldier, soldier, "천봉원수", null);
            // The two buffs together add 500 to the 1500 base, and removing 천봉원수 alone brings it
            // back to 1500, so the whole 500 comes off with it.
            Assert.Equal(2000, soldier.Status.MaxHP);
            // 600 is the general 300 plus the STUN-only 300, so both kinds of resistance add up
            // for one state.
            Assert.Equal(600, soldier.GetResist(Abnormal.STUN));
            soldier.RemoveBuff("천봉원수");
            Assert.Equal(1500, soldier.Status.MaxHP);
            Assert.Equal(300, soldier.GetResist(Abnormal.STUN));
            soldier.RemoveBuff("투신");
            // Each removal takes off exactly the 300 its buff put on, leaving 0.
            Assert.Equal(0, soldier.GetResist(Abnormal.STUN));
            // 적수공권 resists 기절, the stun's own name.
            ActorScript.Buff(soldier, soldier, "적수공권", null);
            Assert.Equal(300, soldier.GetResist(Abnormal.STUN));
        }

        [Fact]
        public void ReflexesStackDodgeOnHitsTakenAndDropThemTwoSecondsLater()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "반사신경", null);
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.IgnoreDodge);
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.IgnoreDodge);
            // Each of the two hits taken adds dodge, 100 in all. The stacks are still there 1.5 s
            // later and are gone by 2.1 s.
            Assert.Equal(100, Dodge(player));
            Scene.Run(1.5f);
            Assert.Equal(100, Dodge(player));
            Scene.Run(0.6f);
            Assert.Equal(0, Dodge(player));
        }

        [Fact]
        public void StacksStillOnWhenTheBuffEndsComeOffWithIt()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "투기", null);
            ActorScript.Buff(player, player, "투지증가", null);
            ActorScript.Buff(player, player, "저팔계투지폭발", null);
            // A crit sent stacks 투기's dodge; a hit down to 700 of 1500 HP gives five 투지증가 steps
            // and five 저팔계투지폭발 stacks.
            ActorScript.Hit(player, enemy, ValueType.Ratio, 1000, AtkAttribute.Critical);
            // A Direct hit takes its value with no Def cut, as the shield and death tests also
            // show, so 800 brings 1500 down to 700.
            ActorScript.Hit(enemy, player, ValueType.VALUE, 800, AtkAttribute.Direct);
            Assert.Equal(50, Dodge(player));
            // 1350 is the base 80 plus 1270 from the 투지증가 steps and 저팔계투지폭발 stacks together; only
            // the total is pinned.
            Assert.Equal(1350, player.Status.Total(Status.Stat.Atk));
            player.RemoveBuff("투기");
            player.RemoveBuff("투지증가");
            player.RemoveBuff("저팔계투지폭발");
            Assert.Equal(0, Dodge(player));
            Assert.Equal(80, player.Status.Total(Status.Stat.Atk));
            Assert.Equal(1f, player.AtkInterval, 3);
        }

        [Fact]
        public void BloodHitsAtOnceThenEveryRepeatUntilItsTimeEnds()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            // value 100 per mille of Atk 80 is 8, cut by Def 20 to 7: ticks at 0, 1, 2 and 3 s.
            ActorScript.SendAbnormal(enemy, player, Abnormal.BLOOD, null);
            Assert.Equal(1493, player.Status.HP);
            Scene.Run(0.9f);
            Assert.Equal(1493, player.Status.HP);
            Scene.Run(0.2f);
            Assert.Equal(1486, player.Status.HP);
            Scene.Run(2f);
            // 1500 − 4 × 7 = 1472 counts the ticks at 0, 1, 2 and 3 s. The state is gone by 3.1 s,
            // and the next 2 s bring no fifth tick.
            Assert.Equal(1472, player.Status.HP);
            Assert.False(player.HasAbnormal(Abnormal.BLOOD));
            Scene.Run(2f);
            Assert.Equal(1472, player.Status.HP);
        }

        [Fact]
        public void RestrainHoldsItsReceiverStillThenLetsItMoveAgain()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Guanyu", "Player", 3f);
            // The speed is read before RESTRAIN lands so it can be compared once the state is
            // over.
            float speed = enemy.MoveController.Speed;
            ActorScript.SendAbnormal(player, enemy, Abnormal.RESTRAIN, null);
            Scene.Run(0.5f);
            // Half a second in, the move speed must be 0. After 10 more seconds the state must be
            // gone and the speed read above restored.
            Assert.Equal(0f, enemy.MoveController.Speed);
            Scene.Run(10f);
            Assert.False(enemy.HasAbnormal(Abnormal.RESTRAIN));
            Assert.Equal(speed, enemy.MoveController.Speed);
        }

        [Fact]
        public void ColdSlowsWhileItLastsAndClearsItsState()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.SendAbnormal(enemy, player, Abnormal.COLD, null);
            Assert.True(player.HasAbnormal(Abnormal.cold));
            // COLD is expected to scale move and attack speed by 0.7: 4 × 0.7 = 2.8, and the 1 s
            // interval becomes 1 / 0.7, about 1.429 s.
            Assert.Equal(2.8f, player.MoveSpeed, 3);
            Assert.Equal(1f / 0.7f, player.AtkInterval, 3);
            // 3.1 s outlasts the state, so both values must be back at 4 and 1 s.
            Scene.Run(3.1f);
            Assert.False(player.HasAbnormal(Abnormal.COLD));
            Assert.Equal(4f, player.MoveSpeed, 3);
            Assert.Equal(1f, player.AtkInterval, 3);
        }

        [Fact]
        public void TemptationFromOneOfItsOwnSideLeavesTheTagAsItWas()
        {
            Scene.New();
            RedCharacter friend = Scene.Calm("Soldier", "Player");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(friend, player, "Temptation", null);
            Scene.Run(3.1f);
            Assert.Empty(player.BuffManager.Buffs);
            // The sender has the same "Player" tag as the receiver. After 3.1 s no buff is left
            // and the tag is unchanged.
            Assert.Equal("Player", player.tag);
        }

        [Fact]
        public void ImmuneAbnormalResistsStatesUntilRemoved()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "ImmuneAbnormal", null);
            ActorScript.SendAbnormal(enemy, player, Abnormal.COLD | Abnormal.SHOCK, null);
            Assert.False(player.HasAbnormal(Abnormal.COLD | Abnormal.SHOCK));
            Assert.DoesNotContain(player.BuffManager.Buffs, b => b.Name == "Cold" || b.Name == "Shock");
            player.RemoveBuff("ImmuneAbnormal");
            ActorScript.SendAbnormal(enemy, player, Abnormal.SHOCK, null);
            Assert.True(player.HasAbnormal(Abnormal.SHOCK));
            // SHOCK takes the Soldier's DEF total of 20 down to 0. The kind-removal test shows it
            // at 20 again once SHOCK ends.
            Assert.Equal(0, player.Status.GetValue(StatusType.Total, ValueType.DEF));
        }

        [Fact]
        public void ShieldAbsorbsHitsThenBreaksAndRemovesItself()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            // Shield: I 500 per mille of the sender's base attack 80 = 40.
            ActorScript.Buff(player, player, "보호막", null);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 30, AtkAttribute.Direct);
            Assert.Equal(1500, player.Status.HP);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 30, AtkAttribute.Direct);
            // The first 30 goes into the 40-point shield, leaving 10. The second uses those 10,
            // and 20 reach HP. The broken shield leaves the list, so the third hit takes all 30
            // (1450).
            Assert.Equal(1480, player.Status.HP);
            Assert.Empty(player.BuffManager.Buffs);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 30, AtkAttribute.Direct);
            Assert.Equal(1450, player.Status.HP);
        }

        [Fact]
        public void ColdMasteryRaisesHitsOnSlowedTargets()
        {
            Scene.New();
            RedCharacter player = Scene.Calm("Soldier", "Player");
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 2f);
            ActorScript.Buff(player, player, "냉기강화", null);
            player.Status.Add(StatusType.AtkAdd, ValueType.Critical, -100);
            ActorScript.Hit(player, enemy, ValueType.VALUE, 100, AtkAttribute.Direct);
            Assert.Equal(1400, enemy.Status.HP);
            ActorScript.SendAbnormal(player, enemy, Abnormal.SLOW, null);
            ActorScript.Hit(player, enemy, ValueType.VALUE, 100, AtkAttribute.Direct);
            // Before SLOW the Direct 100 takes 100 (1400). On the slowed target the same hit takes
            // 130 (1270), a 30% raise.
            Assert.Equal(1270, enemy.Status.HP);
        }

        [Fact]
        public void BlockMasterHealsOnADodgedHitOncePerSecond()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "막기의달인", null);
            player.Status.Add(StatusType.Base, ValueType.Dodge, 1000);
            player.Status.HP = 1000;
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.Normal);
            // Base dodge +1000 makes the Normal hit miss. The dodge heals 150, from 1000 to 1150,
            // and the second dodge in the same second heals nothing.
            Assert.Equal(1150, player.Status.HP);
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.Normal);
            Assert.Equal(1150, player.Status.HP);
            Scene.Run(1.1f);
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.Normal);
            // After 1.1 s the once-per-second wait is over, and the next dodge heals 150 again, to
            // 1300.
            Assert.Equal(1300, player.Status.HP);
        }

        [Fact]
        public void DodgeMasteryTurnsResistanceOnBelowItsHpMarkAndOffAbove()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "회피강화", null);
            player.Status.HP = 500;
            // hpr 300 of 1500 HP: the mark is 450; a hit leaving 400 turns resr 300 on.
            ActorScript.Hit(enemy, player, ValueType.VALUE, 100, AtkAttribute.Direct);
            Assert.Equal(300, player.GetResist(Abnormal.STUN));
            // The heal takes HP from 400 to 900, so the next 100 leaves 800, above the 450 mark,
            // and the resistance goes off.
            ActorScript.Heal(player, player, ValueType.VALUE, 500);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 100, AtkAttribute.Direct);
            Assert.Equal(0, player.GetResist(Abnormal.STUN));
            // A bonus still on when the buff ends comes off with it.
            ActorScript.Hit(enemy, player, ValueType.VALUE, 400, AtkAttribute.Direct);
            Assert.Equal(300, player.GetResist(Abnormal.STUN));
            player.RemoveBuff("회피강화");
            Assert.Equal(0, player.GetResist(Abnormal.STUN));
        }

        [Fact]
        public void ReplaceBuffRedThroughTheSlot_EmptyTypeAddsSameTypeRefusesSameNameStacksAndResets()
        {
            Scene.New();
            RedCharacter soldier = Scene.Calm("Soldier", "Enemy");
            // An empty Type is always allowed: two 무기제련 add their critical twice.
            ActorScript.Buff(soldier, soldier, "무기제련", null);
            ActorScript.Buff(soldier, soldier, "무기제련", null);
            // The Soldier starts with no critical, so each of the two copies adds 100 of its own.
            Assert.Equal(200, soldier.Status.GetValue(StatusType.Total, ValueType.Critical));
            // 청룡격 shares AddStatusRatio's Type: refused while that one is on.
            ActorScript.Buff(soldier, soldier, "AddStatusRatio", null);
            ActorScript.Buff(soldier, soldier, "청룡격", null);
            Assert.DoesNotContain(soldier.BuffManager.Buffs, b => b.Name == "청룡격");
            // The interval still shows only AddStatusRatio's 1.2 speed-up, so the refused 청룡격 had
            // no effect.
            Assert.Equal(1f / 1.2f, soldier.AtkInterval, 3);
            // The same Type and Name adds the count and resets the lifetime (5 s) without a second OnBegin.
            Scene.Run(3f);
            ActorScript.Buff(soldier, soldier, "AddStatusRatio", null);
            Buff buff = soldier.BuffManager.Buffs.Single(b => b.Name == "AddStatusRatio");
            Assert.Equal(2, buff.OverlapCnt);
            ActorScript.Buff(soldier, soldier, "AddStatusRatio", null);
            Assert.Equal(3, buff.OverlapCnt);
            // A higher count does not multiply the effect: the interval stays at 1 / 1.2.
            Assert.Equal(1f / 1.2f, soldier.AtkInterval, 3);
            // The last reset was at 3 s. At 7 s the buff is 4 s into its 5 s and still on; at 8.1
            // s it has ended and the interval is back to 1 s.
            Scene.Run(4f);
            Assert.Contains(buff, soldier.BuffManager.Buffs);
            Scene.Run(1.1f);
            Assert.DoesNotContain(buff, soldier.BuffManager.Buffs);
            Assert.Equal(1f, soldier.AtkInterval, 3);
        }

        [Fact]
        public void RemoveByKindEndsTheOldestOfThatKindOrAllOfThem()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            ActorScript.Buff(player, player, "무기제련", null);
            ActorScript.SendAbnormal(enemy, player, Abnormal.SHOCK, null);
            ActorScript.SendAbnormal(enemy, player, Abnormal.COLD, null);
            ActorScript.SendAbnormal(enemy, player, Abnormal.SLOW, null);
            // A count of 1 ends only the oldest debuff, SHOCK, which was sent first, so DEF
            // returns to 20 while COLD and SLOW stay.
            player.BuffManager.Remove(BuffTable.Kind.Debuff, 1);
            Assert.False(player.HasAbnormal(Abnormal.SHOCK));
            Assert.Equal(20, player.Status.GetValue(StatusType.Total, ValueType.DEF));
            Assert.True(player.HasAbnormal(Abnormal.COLD | Abnormal.SLOW));
            // A count of 0 ends every buff of the kind named, leaving only 무기제련.
            player.BuffManager.Remove(BuffTable.Kind.debuff, 0);
            Assert.Equal(new[] { "무기제련" }, player.BuffManager.Buffs.Select(b => b.Name));
            Assert.False(player.HasAbnormal(Abnormal.COLD) || player.HasAbnormal(Abnormal.SLOW));
        }

        [Fact]
        public void ObserversSeeAHitSenderFirstThenByOrderAndARemovedOneNoMore()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            List<string> seen = new List<string>();
            System.Action<BattleMsg> late = m => seen.Add("late");
            System.Action<BattleMsg> early = m => { seen.Add("early"); m.Value *= 2; };
            ActorScript.ObserveRecvBattle(player, late, true, int.MaxValue);
            ActorScript.ObserveRecvBattle(player, m => seen.Add("mid:" + m.Value), true, 1);
            ActorScript.ObserveRecvBattle(player, early, true, 0);
            ActorScript.ObserveSenderBattle(enemy, m => seen.Add("sender"), true, 5);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 10, AtkAttribute.Direct);
            Assert.Equal(new[] { "sender", "early", "mid:20", "late" }, seen);
            // early doubled Value to 20 before the damage was applied, so 20 comes off rather than
            // 10, and the observer at order 1 sees 20.
            Assert.Equal(1480, player.Status.HP);
            seen.Clear();
            ActorScript.ObserveRecvBattle(player, early, false);
            // late was added with order int.MaxValue but is removed here with order 0 and is still
            // gone, so removal goes by the handler, not its order.
            ActorScript.ObserveRecvBattle(player, late, false, 0);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 10, AtkAttribute.Direct);
            Assert.Equal(new[] { "sender", "mid:10" }, seen);
        }

        [Fact]
        public void DodgedHitTakesNothingAndCriticalHitTakesHalfAgainMore()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            List<BattleMsg> seen = new List<BattleMsg>();
            ActorScript.ObserveRecvBattle(player, seen.Add);
            player.Status.Add(StatusType.Base, ValueType.Dodge, 1000);
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.Normal);
            Assert.Equal(1500, player.Status.HP);
            Assert.True(seen[0].HasResultAttribute(ResultAttribute.DODGE));
            // A dodged hit gives the sender no rage. The critical hit that lands below gives
            // exactly one RageByHit.
            Assert.Equal(0, enemy.Status.Rage);
            // Adding −1000 undoes the dodge given above, so the next hit can land.
            player.Status.Add(StatusType.Base, ValueType.Dodge, -1000);
            enemy.Status.Add(StatusType.Base, ValueType.Critical, 1000);
            // 80 * 1.5 = 120, cut by Def 20 to 100.
            ActorScript.Hit(enemy, player, ValueType.Ratio, 1000, AtkAttribute.Normal);
            Assert.Equal(1400, player.Status.HP);
            Assert.True(seen[1].HasResultAttribute(ResultAttribute.Cri));
            Assert.True(seen[1].HasAtkAttribute(AtkAttribute.Critical));
            Assert.Equal(BattleMsg.RageByHit, enemy.Status.Rage);
        }

        // Hits taken are cut by hitreduct (Zhangfei's 단단한피부), and by RES_MAGIC or RES_PHYSICS (Adventage) for their kind.
        [Fact]
        public void HitsTakenAreCutByHitReductAndByTheResistanceOfTheirKind()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter zhangfei = Scene.Calm("Zhangfei", "Player", 2f);
            RedCharacter player = Scene.Calm("Soldier", "Player", 4f);
            ActorScript.Hit(enemy, zhangfei, ValueType.VALUE, 100, AtkAttribute.Direct);
            Assert.Equal(3110, zhangfei.Status.HP);
            ActorScript.Buff(player, player, "Adventage", null);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 100, AtkAttribute.Direct);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 100, AtkAttribute.Direct | AtkAttribute.MAGIC);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 100, AtkAttribute.Direct | AtkAttribute.PHYSICS);
            // The plain Direct hit is not cut by Adventage; the MAGIC and PHYSICS hits each lose
            // 10 of their 100.
            Assert.Equal(1500 - 100 - 90 - 90, player.Status.HP);
        }

        [Fact]
        public void HpZeroIsDeathOnceAndTheDeadTakeNoMoreHitsOrHeals()
        {
            Scene.New();
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy");
            RedCharacter player = Scene.Calm("Soldier", "Player", 2f);
            int deaths = 0;
            player.AddDeadCallback(c => deaths++);
            ActorScript.Hit(enemy, player, ValueType.VALUE, 1499, AtkAttribute.Direct);
            Assert.False(player.IsDead());
            ActorScript.Hit(enemy, player, ValueType.VALUE, 500, AtkAttribute.Direct);
            // 1499 left 1 HP, and the 500 hit stops HP at 0 rather than going below it.
            Assert.Equal(0, player.Status.HP);
            Assert.True(ActorScript.IsDead(player));
            ActorScript.Hit(enemy, player, ValueType.VALUE, 500, AtkAttribute.Direct);
            ActorScript.Heal(enemy, player, ValueType.VALUE, 500);
            Assert.Equal(0, player.Status.HP);
            // The death callback ran once, though another hit and a heal came after death.
            Assert.Equal(1, deaths);
        }
    }
}
