/*
 * Watches the damage the receiver takes. When a hit would bring HP to zero or below, it creates
 * the DianweiPT3 trigger aimed at an enemy found within 10 units, then removes this buff by its
 * property name.
 */
using UnityEngine;
using SharedEngine;

//전위 전체버프
public class 굳은의지 : RedBuffScript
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
		//이벤트 등록
        ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, true);
	}
	
	public override void OnRepeat()
	{
	}
	
	public override void OnUpdate()
	{

	}
	
	public override void OnEnd()
	{
		//이벤트 제거
        ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
	}
	
	public override void OnReset()
	{
		
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		if ( battleMsg.MsgType != BattleMsgType.DAMAGE )
			return;

		// Example: at HP 50, a hit of 50 leaves 0, which is not above zero, so the code goes on. A
		// hit of 49 leaves 1 and returns.
		if (0 < Receiver.Status.HP - battleMsg.Value)
			return;

		RedCharacter enemy = ActorScript.FindEnemy(Receiver, 10.0f, Target.SortType.DESC, true, -1);
		// If no enemy is found, the buff stays and waits for the next lethal hit.
		if ( enemy == null )
			return;

		ActorScript.CreateTrigger("DianweiPT3", RedParam, Receiver, enemy, Vector3.up);

		//버프 제거
		Receiver.RemoveBuff(Property.name);
	}
}
