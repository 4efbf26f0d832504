/// <summary>
/// Raises the receiver's own hit stat by Value9 and its resistance by Value17 against five abnormal
/// states: Slow, Freeze, Healing, Charm and Cant_Atk. OnEnd subtracts Value9 and passes -Value17 to
/// the same five states, negating at each call rather than once up front. The two lists must match
/// exactly for the receiver's totals to return to their prior values when the buff ends.
/// </summary>
public class 안량선봉장 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 안량선봉장()
	{
	}

	public override float GetLifeTime()
	{
		return 0f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		Receiver.Status.Add(StatusType.Self, ValueType.Hit, RedParam[Param.Value9], true);
		var resist = RedParam[Param.Value17];

		ActorScript.AddResistAbnormal(Receiver, Abnormal.Slow, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Healing, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Charm, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Cant_Atk, resist);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.Self, ValueType.Hit, -RedParam[Param.Value9], true);
		var resist = RedParam[Param.Value17];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Slow, -resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, -resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Healing, -resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Charm, -resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Cant_Atk, -resist);
	}

	public override void OnReset()
	{
	}
}
