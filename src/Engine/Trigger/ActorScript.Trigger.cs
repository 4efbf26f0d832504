using System;
using SharedEngine;
using UnityEngine;

/// <summary>The trigger, movement-event and target-search helpers. SKELETON: filled by the trigger part.</summary>
public partial class ActorScript
{
    public static Trigger CreateTrigger(string name, RedParam param, RedCharacter sender, RedCharacter target, Vector3 position) { throw new NotImplementedException(); }
    public static void CreateMoveEvent(RedCharacter actor, Trigger trigger, Vector3 direction, float distance, float lifeTime, float delay = 0f) { throw new NotImplementedException(); }
    public static void CreateMoveEvent(GameObject actor, Trigger trigger, Vector3 direction, float distance, float lifeTime) { throw new NotImplementedException(); }
    public static void CreateMoveEvent(RedCharacter actor, Vector3 direction, float distance, float lifeTime, float delay = 0f) { throw new NotImplementedException(); }
    public static void CreateMoveEventToTarget(RedCharacter actor, RedCharacter target, float time, float offset = 0f, float lifeTime = 0f, bool flag = false) { throw new NotImplementedException(); }
    public static void Warp(RedCharacter actor, Vector3 position) { throw new NotImplementedException(); }
    public static void SetTTReceiver(Trigger trigger, RedCharacter receiver) { throw new NotImplementedException(); }
    public static RedCharacter[] FindEnemies(RedCharacter actor, float range, Target.SortType sort, bool flag, int count = 0) { throw new NotImplementedException(); }
    public static RedCharacter[] FindEnemies(RedCharacter actor, float range, Target.SortType sort, bool flag, Vector3 position, int count, RedCharacter[] exclude) { throw new NotImplementedException(); }
    public static RedCharacter FindEnemy(RedCharacter actor, float range, Target.SortType sort = Target.SortType.Distance, bool flag = false, int count = 0, params RedCharacter[] exclude) { throw new NotImplementedException(); }
    public static RedCharacter FindFriend(RedCharacter actor, float range, Target.SortType sort, Vector3 position, int count = 0, params RedCharacter[] exclude) { throw new NotImplementedException(); }
    public static RedCharacter[] FindFriends(RedCharacter actor, float range, Target.SortType sort, int count) { throw new NotImplementedException(); }
    public static bool IsEnemyInRange(RedCharacter actor, float range) { throw new NotImplementedException(); }
    public static bool IsTargetInRange(RedCharacter actor, float range) { throw new NotImplementedException(); }
    public static float GetDistance(RedCharacter a, RedCharacter b) { throw new NotImplementedException(); }
}
