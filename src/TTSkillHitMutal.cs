/*
 * This chains a physical hit from target to target. OnBegin caches the ratio, the remaining target
 * count and the abnormal, and empties the exclusion list. Each OnDoneMove hits the receiver, then
 * retargets the trigger to the first enemy FindEnemies returns near that receiver among those not
 * already hit.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Red;
using System.Collections.Generic;

public class TTSkillHitMutal : RedTargetTriggerScript
{
    private int m_targetCount = 0;
    private int m_dmgRatio = 0;
    private Abnormal m_abnormal = null;
    private List<RedCharacter> m_exclusions = new List<RedCharacter>();

    public TTSkillHitMutal()
	{
	}

    public override void OnBegin()
    {
        m_dmgRatio = RedParam[Param.Ratio];
        m_targetCount = RedParam[Param.TargetCount];
        m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
        m_exclusions.Clear();
    }

    public override void OnEnd()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnDoneMove()
    {
        // A missing or dead receiver is neither hit nor bounced from.
        if (null == Receiver || Receiver.IsDead()) return;
        ActorScript.Hit(Sender, Receiver, HitType.Normal, m_dmgRatio, AtkAttribute.Physics, m_abnormal, RedParam);

		// With TargetCount 3 the count goes 2, 1, 0 across three hits, and the third hit returns
		// without retargeting. A count of 0 or less still lands the first hit.
		m_targetCount--;
        if (m_targetCount <= 0)
        {
            return;
        }

        // Adding the current receiver before the search keeps it, and every earlier receiver, out
        // of the candidates.
        m_exclusions.Add(Receiver);
		RedCharacter[] findTarget = ActorScript.FindEnemies(Sender,10.0f,Target.SortType.Line,true,Receiver.transform.position,1,m_exclusions.ToArray());
		if(findTarget.Length>0)
		{
			ActorScript.SetTTReceiver(Trigger,findTarget[0]);
		}
	}
}
