/*
 * While active, adds DefAdd to the receiver's invincible hitrate value and adds one
 * ResistAbnormalValue resistance to five abnormal kinds. OnEnd subtracts the same amounts to undo
 * both.
 */
using UnityEngine;
using SharedEngine.Game;

//가후                             
public class 수호장 : RedBuffScript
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
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitrate, base.RedParam[Param.DefAdd], true);
        // One value is shared by all five kinds. For example, 20 raises each of the five
        // resistances by 20.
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
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitrate, -base.RedParam[Param.DefAdd], true);
        // Multiplying by -1 reverses the OnBegin amount. The abnormals listed here must match
        // OnBegin one for one, or a resistance will be left behind when the buff ends.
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
