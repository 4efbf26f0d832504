/*
 * Skill usable while an enemy is in range; on use it finds an enemy, spawns the configured trigger
 * on the sender, and moves the actor toward that enemy.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using static ActorScript;

public class 돌진 : RedSkillScript {
	//------------------------------------------------------------------------
    public 돌진() {
    }

    public override Skill.Condition GetCondition() {

		if(IsEnemyInRange(Actor, Property.range))
		{
			return Skill.Condition.Use;
		}

        return Skill.Condition.OutOfTarget;
    }

    public override Skill.Condition GetAICondition() {
        return GetCondition();
    }

    public override void Begin() {

    }

    public override void Update() {

    }

    public override void End() {
	}

	public override IEnumerator<Suspender> Coroutine()
	{
		var enemy = FindEnemy(Actor, Property.range);
		// The enemy may be gone between the condition check and the coroutine, in which case
		// nothing is spawned or moved.
		if (null == enemy)
		{
			yield break;
		}

		CreateTrigger(Property.trig, RedParam, Sender, Sender, Vector3.up);
		CreateMoveEventToTarget(Actor, enemy, 0.1f);
	}
				

}
