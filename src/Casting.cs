/*
 * Casting action. It shows the casting bar and plays the idle clip until IsFinishCasting, then
 * switches to "Skill". OnEnd hides the bar and, if casting was left before finishing, plays two
 * cancel effects and clears CastingSkill.
 */
using SharedEngine.Game;
using UnityEngine;

public class Casting : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}
	
	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { string.Format( "{0}_idle_01", BoneBaseName)};
		}
		return AnimNames;
	}
	
	public void OnBegin()
	{
		// The flag is set true on every begin, so a cast finished earlier cannot mark this one as
		// finished.
		isCancel = true;
		ShowCastingBar( Actor, true);
	}
	
	public void OnUpdate()
	{
		if( IsFinishCasting( Actor))
		{
			isCancel = false;
			SetAction( Actor, "Skill");
		}
	}

	public void OnEnd()
	{
		ShowCastingBar( Actor, false);

		if( isCancel)
		{
			PlayFX( Actor, "fx_common_skill_cancel_01");
			PlayFX( Actor, "fx_common_skill_cancel_02");
			
			CastingSkill = null;
		}
	}

	public void OnDoneAnimation(int index)
	{
	}
	
	bool isCancel = true;
}
