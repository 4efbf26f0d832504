using SharedEngine;

/// <summary>The target-search part of a character: the instance forms of ActorScript's search helpers.</summary>
public partial class RedCharacter
{
    public RedCharacter FindEnemy(float range, Target.SortType sort, bool setTarget, int count)
    {
        return ActorScript.FindEnemy(this, range, sort, setTarget, count);
    }

    public bool IsEnemyInRange(float range)
    {
        return ActorScript.IsEnemyInRange(this, range);
    }

    public bool IsTargetInRange(float range)
    {
        return ActorScript.IsTargetInRange(this, range);
    }
}
