using System;
using SharedEngine;

/// <summary>The target-search part of a character. SKELETON: filled by the trigger part.</summary>
public partial class RedCharacter
{
    public RedCharacter FindEnemy(float range, Target.SortType sort, bool flag, int count) { throw new NotImplementedException(); }
    public bool IsEnemyInRange(float range) { throw new NotImplementedException(); }
    public bool IsTargetInRange(float range) { throw new NotImplementedException(); }
}
