/// <summary>
/// When its movement ends, strikes the receiver for Value8 of the sender's attack, tags the hit
/// NormalCounterLucky, and applies the abnormal resolved from the trigger's abnormal entry.
/// </summary>
public class 불의가호트리거 : RedTargetTriggerScript
{
	public 불의가호트리거()
	{
	}

	public override void OnBegin()
	{
	}

	public override void OnEnd()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnDoneMove()
	{
		var abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
		ActorScript.Hit(Sender, Receiver, ValueType.Atk, RedParam[Param.Value8], AtkAttribute.NormalCounterLucky, abnormal, RedParam);
	}
}
