/// <summary>
/// Heals the receiver once when the buff begins and again on each repeat, with LifeTime and
/// RepeatTime both divided by 1000. Every heal passes Atk with Value7 as its scale, together with
/// the abnormal resolved once in OnBegin, so both stay fixed for the buff's life.
/// </summary>
public class 치유의기운 : RedBuffScript
{
	private int m_healRatio;
	private Abnormal m_abnormal;

	public override short ParamType
	{
		get { return 0; }
	}

	public 치유의기운()
	{
	}

	public override float GetLifeTime()
	{
		return Property.LifeTime / 1000f;
	}

	public override float GetRepeatTime()
	{
		return Property.RepeatTime / 1000f;
	}

	public override void OnBegin()
	{
		m_healRatio = RedParam[Param.Value7];
		m_abnormal = ActorScript.GetAbnormal(RedParam, string.Empty);
		ActorScript.Heal(Sender, Receiver, ValueType.Atk, m_healRatio, m_abnormal, RedParam);
	}

	public override void OnRepeat()
	{
		ActorScript.Heal(Sender, Receiver, ValueType.Atk, m_healRatio, m_abnormal, RedParam);
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
	}

	public override void OnReset()
	{
	}
}
