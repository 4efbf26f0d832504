/*
 * While active, adds AtkAdd to the receiver's invincible hp value and adds one ResistAbnormalValue
 * resistance to five abnormal kinds. OnEnd applies the negatives of the same parameters to take
 * both away again.
 */
using UnityEngine;
using SharedEngine.Game;

//조조
public class 생사결 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime()
	{
		return 0.0f;
	}
	
	public override float GetRepeatTime()
	{
		return 0.0f;
	}
	
	public override void OnBegin()
	{
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hp, base.RedParam[Param.AtkAdd], true);

        // Read once, so all five abnormal kinds get the same amount.
        int resistAbnormalValue = base.RedParam[Param.ResistAbnormalValue];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.SHUFFLE, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.STUN, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.FREEZE, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.SILENT_90_PERCENT, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.QUALITY_DOWN_WITHOUT_SMOKE, resistAbnormalValue);
	}
	
	public override void OnRepeat()
	{
	}
	
	public override void OnUpdate()
	{
		
	}
	
	public override void OnEnd()
	{
        base.Receiver.Status.Add(StatusType.invincible, ValueType.hp, -base.RedParam[Param.AtkAdd], false);
        // Negating the same parameter cancels what OnBegin added. The list below must name the
        // same five abnormals as OnBegin, or a resistance will be left on the receiver.
        int resistAbnormalValue = base.RedParam[Param.ResistAbnormalValue] * -1;
        ActorScript.AddResistAbnormal(Receiver, Abnormal.SHUFFLE, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.STUN, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.FREEZE, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.SILENT_90_PERCENT, resistAbnormalValue);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.QUALITY_DOWN_WITHOUT_SMOKE, resistAbnormalValue);
	}
	
	public override void OnReset()
	{
		
	}
}
