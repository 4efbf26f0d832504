/*
 * When the moving trigger arrives, spawns "Bullkingmagic2" with the same parameters at the
 * receiver's position, or at the sender's position if there is no receiver.
 */
using UnityEngine;
using Shared;
using SharedEngine;

public class 마법화염구 : RedTargetTriggerScript
{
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
		var position = (null != Receiver) ? Receiver.transform.position : Sender.transform.position;
		ActorScript.CreateTrigger("Bullkingmagic2", RedParam, Sender, null, position);
	}
}
