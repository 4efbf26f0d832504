/*
 * Tests the trigger and search rules by building scenes of characters whose AI is stopped and
 * whose critical and dodge chances are zero. Each scene creates triggers and buffs by their table
 * names through ActorScript, advances time in 0.05 s frames and then checks HP, buffs, actions,
 * positions and search results. Scene.New resets frames, the random seed and the log, so exact HP
 * values and timings repeat from run to run. Several tests call Scene.New again partway through to
 * check a second case on a clean scene.
 */
using System.Linq;
using SharedEngine;
using UnityEngine;
using Xunit;
using Sort = SharedEngine.Target.SortType;

namespace Red.Tests
{
    /// <summary>The trigger part: triggers by their table names, and the rules they rest on.</summary>
    public class TriggerTests
    {
        /// <summary>
        /// True if any buff has exactly this name; several buffs of the same name still give just
        /// true.
        /// </summary>
        private static bool HasBuff(RedCharacter actor, string name)
        {
            return actor.BuffManager.Buffs.Any(b => b.Name == name);
        }

        /// <summary>
        /// Builds a parameter set with one key, used to hand 군주의덕 its atkr value of 500.
        /// </summary>
        private static RedParam Param(Param key, int value)
        {
            RedParam param = new RedParam();
            param[key] = value;
            return param;
        }

        /// <summary>
        /// The attacker stands 8 units away and still has full Soldier HP (1500) right after the
        /// hit, so the counter comes on a later frame, not inside Hit.
        /// </summary>
        [Fact]
        public void FireBlessingSendsItsCounterBackAtTheAttacker()
        {
            Scene.New();
            RedCharacter asura = Scene.Calm("Soldier", "Player");
            RedCharacter attacker = Scene.Calm("Soldier", "Enemy", 0f, 8f);
            ActorScript.Buff(asura, asura, "불의가호", null);
            ActorScript.Hit(attacker, asura, ValueType.Ratio, 1000, AtkAttribute.Normal | AtkAttribute.basic);
            Assert.Equal(1500, attacker.Status.HP);
            Scene.Run(0.6f);
            Assert.True(attacker.Status.HP < 1500);
        }

        [Fact]
        public void LastStandSurvivesAtOneHpAndMakesItsHolderUnbeatable()
        {
            Scene.New();
            RedCharacter zhangfei = Scene.Calm("Soldier", "Player");
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 0f, 2f);
            ActorScript.Buff(zhangfei, zhangfei, "최후의저항", null);
            // A 5000 Direct hit would kill, but HP is already 1 before any frame runs, so the
            // survival happens inside Hit. Swapping to Unbeatable needs a frame.
            ActorScript.Hit(enemy, zhangfei, ValueType.VALUE, 5000, AtkAttribute.Direct);
            Assert.Equal(1, zhangfei.Status.HP);
            Scene.Run(0.1f);
            Assert.True(HasBuff(zhangfei, "Unbeatable"));
            Assert.False(HasBuff(zhangfei, "최후의저항"));
        }

        [Fact]
        public void LordsVirtueAuraRaisesFriendsInsideAndTakesItBackOnLeaveAndEnd()
        {
            Scene.New();
            RedCharacter liubei = Scene.Calm("Soldier", "Player");
            RedCharacter friend = Scene.Calm("Soldier", "Player", 2f);
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 0f, 2f);
            ActorScript.Buff(liubei, liubei, "군주의덕", Param(global::Param.atkr, 500));
            Scene.Run(0.1f);
            // Atk is 120 inside the aura and 80 outside. The enemy at z=2 stays at 80, so only
            // friends are raised, and the holder counts as its own friend.
            Assert.Equal(120, friend.Status.Total(Status.Stat.Atk));
            Assert.Equal(120, liubei.Status.Total(Status.Stat.Atk));
            Assert.Equal(80, enemy.Status.Total(Status.Stat.Atk));

            // Moving the friend 20 units away drops it back to 80. Moving the holder next to it
            // raises it again, so the area moves with its holder.
            ActorScript.Warp(friend, new Vector3(20f, 0f, 0f));
            Scene.Run(0.1f);
            Assert.Equal(80, friend.Status.Total(Status.Stat.Atk));
            ActorScript.Warp(liubei, new Vector3(20f, 0f, 1f));
            Scene.Run(0.1f);
            Assert.Equal(120, friend.Status.Total(Status.Stat.Atk));

            // Removing the buff takes the bonus back at once, with no frame run, and leaves no
            // object named LiubeiPT3.
            liubei.RemoveBuff("군주의덕");
            Assert.Equal(80, friend.Status.Total(Status.Stat.Atk));
            Assert.Equal(80, liubei.Status.Total(Status.Stat.Atk));
            Assert.Null(GameObject.Find("LiubeiPT3"));

            // 참모's aura (LumengPT3) speeds up the attacks of friends inside it, and takes it back as it ends.
            Trigger aura = ActorScript.CreateTrigger("LumengPT3", null, liubei, liubei, Vector3.up);
            Scene.Run(0.1f);
            // Inside LumengPT3 the interval is 1/1.1 ≈ 0.909, checked to 3 places. Restore puts it
            // back to 1 straight away.
            Assert.Equal(1f / 1.1f, friend.AtkInterval, 3);
            aura.Restore();
            Assert.Equal(1f, friend.AtkInterval, 3);
        }

        /// <summary>
        /// GuanyuAT3 has no receiver and starts from the caster. After one frame the enemy at z=3
        /// is hurt and in CCBack. The enemy at x=3 and the friend at z=2 stay untouched.
        /// </summary>
        [Fact]
        public void ZoneHitsAndPushesEnemiesInItsBoxOnceAndSparesTheRest()
        {
            Scene.New();
            RedCharacter guanyu = Scene.Calm("Soldier", "Player");
            RedCharacter inside = Scene.Calm("Soldier", "Enemy", 0f, 3f);
            RedCharacter aside = Scene.Calm("Soldier", "Enemy", 3f, 0f);
            RedCharacter friend = Scene.Calm("Soldier", "Player", 0f, 2f);
            ActorScript.CreateTrigger("GuanyuAT3", null, guanyu, null, Vector3.up);
            Scene.Run(0.05f);
            int hp = inside.Status.HP;
            Assert.True(hp < 1500);
            Assert.Equal("CCBack", inside.CurrentAction.name);
            Scene.Run(0.5f);
            // Half a second later HP is unchanged, so the zone hits each enemy only once, and the
            // push has carried it from z=3 to z=6.
            Assert.Equal(hp, inside.Status.HP);
            Assert.Equal(6f, inside.transform.position.z, 2);
            Assert.Equal(1500, aside.Status.HP);
            Assert.Equal(1500, friend.Status.HP);
            Assert.Null(GameObject.Find("GuanyuAT3"));
        }

        [Fact]
        public void ProjectileHitsItsReceiverOnArrivalNotBefore()
        {
            Scene.New();
            RedCharacter archer = Scene.Calm("Soldier", "Player");
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 0f, 10f);
            ActorScript.CreateTrigger("SunshangxiangPT1", null, archer, enemy, Vector3.up);
            // After 0.2 s the projectile is past z=3 but the enemy at z=10 is unhurt. By 0.5 s it
            // has hit and been removed, so damage lands on arrival.
            Scene.Run(0.2f);
            Assert.Equal(1500, enemy.Status.HP);
            Assert.True(GameObject.Find("SunshangxiangPT1").transform.position.z > 3f);
            Scene.Run(0.3f);
            Assert.True(enemy.Status.HP < 1500);
            Assert.Null(GameObject.Find("SunshangxiangPT1"));
        }

        [Fact]
        public void BlessingAndCurseGivesFriendsTheFriendBuffAndOthersTheEnemyBuff()
        {
            Scene.New();
            RedCharacter caster = Scene.Calm("Soldier", "Player");
            RedCharacter friend = Scene.Calm("Soldier", "Player", 2f);
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 0f, 3f);
            // The enemy at z=9 gets nothing, which puts it outside the range that reaches z=3.
            RedCharacter far = Scene.Calm("Soldier", "Enemy", 0f, 9f);
            ActorScript.CreateTrigger("SEnemyInRangeTrig", null, caster, caster, Vector3.up);
            Scene.Run(0.1f);
            Assert.True(HasBuff(friend, "축복과저주아군"));
            Assert.True(HasBuff(caster, "축복과저주아군"));
            Assert.True(HasBuff(enemy, "축복과저주적군"));
            Assert.False(HasBuff(enemy, "축복과저주아군"));
            Assert.Empty(far.BuffManager.Buffs);

            // 권선징악 hands its EBuff to each enemy it hits, not to the receiver it stands on.
            Scene.New();
            caster = Scene.Calm("Soldier", "Player");
            RedCharacter receiver = Scene.Calm("Soldier", "Enemy", 0f, 5f);
            RedCharacter visitor = Scene.Calm("Soldier", "Enemy", 2f, 5f);
            // The receiver stands at (0,5) and the visitor 2 units to its side; the visitor is the
            // one checked for 목표지정.
            ActorScript.CreateTrigger("STargetInRangeToTargetTrig", null, caster, receiver, Vector3.up);
            Scene.Run(0.1f);
            Assert.True(HasBuff(visitor, "목표지정"));
        }

        [Fact]
        public void VisitorLimitLetsInOnlyTheNearestNewcomers()
        {
            Scene.New();
            RedCharacter zhangfei = Scene.Calm("Soldier", "Player");
            RedCharacter near = Scene.Calm("Soldier", "Player", 0.3f);
            // The friend at 0.3 units is left out while the holder at distance 0 gets Unbeatable.
            // Only the nearest newcomers fit under the limit.
            ActorScript.CreateTrigger("ZhangfeiPT2", null, zhangfei, zhangfei, Vector3.up);
            Scene.Run(0.2f);
            Assert.True(HasBuff(zhangfei, "Unbeatable"));
            Assert.False(HasBuff(near, "Unbeatable"));
        }

        [Fact]
        public void RepeatsComeEveryRepeatTimeAfterEntryUntilTheAreaEnds()
        {
            Scene.New();
            RedCharacter healer = Scene.Calm("Soldier", "Player");
            RedCharacter hurt = Scene.Calm("Soldier", "Player", 2f);
            hurt.Status.HP = 500;
            // The heal lands on entry (first frame). None comes by 0.95 s, the second comes by
            // 1.05 s, and by 4.05 s there are exactly three equal heals. The area ends before a
            // fourth.
            ActorScript.CreateTrigger("STriggerTrig", null, healer, null, Vector3.up);
            Scene.Run(0.05f);
            int heal = hurt.Status.HP - 500;
            Assert.True(heal > 0);
            Scene.Run(0.9f);
            Assert.Equal(500 + heal, hurt.Status.HP);
            Scene.Run(0.1f);
            Assert.Equal(500 + 2 * heal, hurt.Status.HP);
            Scene.Run(3f);
            Assert.Equal(500 + 3 * heal, hurt.Status.HP);
        }

        [Fact]
        public void ProjectileFollowsAReceiverThatMovedAndBouncesOnToOthersNotHitYet()
        {
            Scene.New();
            RedCharacter archer = Scene.Calm("Soldier", "Player");
            RedCharacter enemy = Scene.Calm("Soldier", "Enemy", 0f, 10f);
            ActorScript.CreateTrigger("SunshangxiangPT1", null, archer, enemy, Vector3.up);
            Scene.Run(0.2f);
            // Warping the receiver to z=20 after 0.2 s means no hit by 0.5 s, although a still
            // target at z=10 would already be hit. The projectile follows it and hits by 1.0 s.
            ActorScript.Warp(enemy, new Vector3(0f, 0f, 20f));
            Scene.Run(0.3f);
            Assert.Equal(1500, enemy.Status.HP);
            Scene.Run(0.5f);
            Assert.True(enemy.Status.HP < 1500);

            Scene.New();
            archer = Scene.Calm("Soldier", "Player");
            // Three enemies 3 units apart. After 2 s the farthest is hurt and all three share one
            // HP value, so each took one equal hit from the bounces.
            RedCharacter[] enemies = { Scene.Calm("Soldier", "Enemy", 0f, 5f), Scene.Calm("Soldier", "Enemy", 3f, 5f), Scene.Calm("Soldier", "Enemy", 6f, 5f) };
            ActorScript.CreateTrigger("혼돈의샷Trig", null, archer, enemies[0], Vector3.up);
            Scene.Run(2f);
            Assert.True(enemies[2].Status.HP < 1500);
            Assert.Single(enemies.Select(e => e.Status.HP).Distinct());

            // A receiver that died on the way is neither hit nor bounced from.
            Scene.New();
            archer = Scene.Calm("Soldier", "Player");
            RedCharacter dead = Scene.Calm("Soldier", "Enemy", 0f, 5f);
            RedCharacter next = Scene.Calm("Soldier", "Enemy", 3f, 5f);
            ActorScript.CreateTrigger("혼돈의샷Trig", null, archer, dead, Vector3.up);
            // HP is zeroed after the trigger is made but before any frame, so the neighbour at x=3
            // stays at 1500.
            dead.Status.HP = 0;
            Scene.Run(2f);
            Assert.Equal(1500, next.Status.HP);
        }

        [Fact]
        public void SearchesOrderFilterExcludeAndRetarget()
        {
            Scene.New();
            RedCharacter me = Scene.Calm("Soldier", "Player");
            RedCharacter friend = Scene.Calm("Soldier", "Player", 1f);
            RedCharacter near = Scene.Calm("Soldier", "Enemy", 0f, 2f);
            RedCharacter weak = Scene.Calm("Archer", "Enemy", 0f, 4f);
            RedCharacter hurt = Scene.Calm("Soldier", "Enemy", 0f, 6f);
            RedCharacter outside = Scene.Calm("Soldier", "Enemy", 0f, 30f);
            RedCharacter dead = Scene.Calm("Soldier", "Enemy", 0f, 1f);
            hurt.Status.HP = 1000;
            dead.Status.HP = 0;
            friend.Status.HP = 100;

            // The dead enemy at z=1 and the one at z=30 never appear, so searches skip dead actors
            // and anything beyond range. NEAREST orders by distance (2, 4, 6) and DESC reverses
            // it.
            Assert.Equal(new[] { near, weak, hurt }, ActorScript.FindEnemies(me, 10f, Sort.NEAREST, false));
            Assert.Equal(new[] { hurt, weak, near }, ActorScript.FindEnemies(me, 10f, Sort.DESC, false));
            // The count of 2 cuts the list after the two lowest HP; hurt, at 1000, is first.
            Assert.Equal(new[] { hurt, weak }, ActorScript.FindEnemies(me, 10f, Sort.HpLowest, false, 2));
            Assert.Equal(new[] { hurt, near, weak }, ActorScript.FindEnemies(me, 10f, Sort.HP_PERCENT | Sort.AllowAttacking, false));
            // The INDIRECT filter keeps the Archer alone among these enemies.
            Assert.Equal(new[] { weak }, ActorScript.FindEnemies(me, 10f, Sort.INDIRECT | Sort.DESC, false));
            Assert.Equal(weak, ActorScript.FindEnemy(me, 10f, Sort.BestAtk));
            // The trailing actors are excluded, so the nearest one left is hurt at z=6. The static
            // search leaves Target null, while the member call with true sets it.
            Assert.Equal(hurt, ActorScript.FindEnemy(me, 10f, Sort.Distance, false, 0, near, weak));
            Assert.Null(me.Target);
            Assert.Equal(near, me.FindEnemy(10f, Sort.Distance, true, 1));
            Assert.Equal(near, me.Target);
            // A 5-unit-wide line toward hurt, with near excluded, holds hurt and weak.
            Assert.Equal(new[] { hurt, weak }, ActorScript.FindEnemies(me, 5f, Sort.Line, false, hurt.transform.position, 0, new[] { near }));

            // The friend at 100 HP has the lowest ratio. Excluding it leaves me as the only friend
            // in range.
            Assert.Equal(friend, ActorScript.FindFriend(me, 10f, Sort.HP_RATIO, me.transform.position));
            Assert.Equal(me, ActorScript.FindFriend(me, 10f, Sort.HP_RATIO, me.transform.position, 1, friend));
            Assert.Equal(new[] { me, friend }, ActorScript.FindFriends(me, 40f, Sort.ShortDistance, -1));
            // near at exactly 2 units counts as in range at 2 but not at 1.5; the dead enemy at 1
            // unit doesn't count. Once the target's HP is 0, IsTargetInRange is false.
            Assert.True(me.IsEnemyInRange(2f));
            Assert.False(ActorScript.IsEnemyInRange(me, 1.5f));
            Assert.True(me.IsTargetInRange(2f));
            near.Status.HP = 0;
            Assert.False(ActorScript.IsTargetInRange(me, 2f));
        }

        [Fact]
        public void MovesRunInTheMoversFrameAndLandBesideOrPastTheirTarget()
        {
            Scene.New();
            RedCharacter dasher = Scene.Calm("Soldier", "Player");
            RedCharacter target = Scene.Calm("Soldier", "Enemy", 10f, 0f);
            // The dasher faces +x, so the move's forward runs along +x. With a 0.1 s delay x is
            // still 0 after 0.1 s, and after 0.4 s the 4-unit move ends at (4,0,0).
            dasher.transform.forward = Vector3.right;
            ActorScript.CreateMoveEvent(dasher, Vector3.forward, 4f, 0.2f, 0.1f);
            Scene.Run(0.1f);
            Assert.Equal(0f, dasher.transform.position.x, 2);
            Scene.Run(0.3f);
            Assert.Equal(new Vector3(4f, 0f, 0f), dasher.transform.position);

            // The target is at x=10. With the flag, offset 2 stops 2 units short at 8; without it,
            // offset 3 goes 3 units past, to 13.
            ActorScript.CreateMoveEventToTarget(dasher, target, 0f, 2f, 0.2f, true);
            Scene.Run(0.3f);
            Assert.Equal(new Vector3(8f, 0f, 0f), dasher.transform.position);
            ActorScript.CreateMoveEventToTarget(dasher, target, 0f, 3f, 0.2f);
            Scene.Run(0.3f);
            Assert.Equal(new Vector3(13f, 0f, 0f), dasher.transform.position);

            // A move to a target follows it: it ends by where the target stands when the move ends.
            ActorScript.CreateMoveEvent(target, Vector3.forward, 4f, 0.2f);
            // The target moves 4 units along its own forward (+z) over 0.2 s. The dasher's 0.4 s
            // move with offset 0 ends on the target's final spot, (10,0,4).
            ActorScript.CreateMoveEventToTarget(dasher, target, 0f, 0f, 0.4f);
            Scene.Run(0.5f);
            Assert.Equal(new Vector3(10f, 0f, 4f), dasher.transform.position);
        }

        [Fact]
        public void EveryTriggerRowRunsBetweenTwoSides()
        {
            // Each row of triggers.tsv gets a fresh scene with live AI (Spawn, not Still), two
            // players and two enemies.
            foreach (string name in TableFile.Load("triggers.tsv").Select(r => r["Name"]))
            {
                Scene.New();
                RedCharacter player = Scene.Spawn("Guanyu", "Player");
                RedCharacter friend = Scene.Spawn("Zhangfei", "Player", 1f);
                RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 2f);
                Scene.Spawn("Archer", "Enemy", 1f, 3f);
                // The friend is 500 HP down so heals have something to restore. Names that match
                // the friendly patterns are aimed at it; every other row is aimed at the Soldier.
                friend.Status.HP -= 500;
                bool friendly = name.Contains("Heal") || name.Contains("Friend") || name.StartsWith("Zhenji") || name.StartsWith("Hwangworyeong") || name.StartsWith("활력");
                Assert.NotNull(ActorScript.CreateTrigger(name, null, player, friendly ? friend : enemy, Vector3.up));
                Scene.Run(3.5f);
                // After 3.5 s of frames no log line may start with "Error".
                Assert.DoesNotContain(Log.Lines, l => l.StartsWith("Error"));
            }
        }
    }
}
