/// <summary>
/// Adds Value13 to the receiver's own ChangeAdd stat in OnBegin and subtracts the same amount in
/// OnEnd, leaving no net change once the buff ends.
/// </summary>
public class 유연한몸놀림 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 유연한몸놀림()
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
		Receiver.Status.Add(StatusType.Self, ValueType.ChangeAdd, RedParam[Param.Value13], true);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.Self, ValueType.ChangeAdd, -RedParam[Param.Value13], true);
	}

	public override void OnReset()
	{
	}
}
