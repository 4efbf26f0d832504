/*
 * Scripted attack cycle for a world boss. One run of UpdateAI plays a normal attack, a meteor
 * volley and an earthquake in fixed order. Each attack is made of an animation, effects and a
 * trigger, then idle_01 and a 2.0 wait. BeginAI looks up the anchor objects Meteo00 to Meteo14 and
 * sets the DataValue of the three parameter sets, which CreateTrigger receives. Because of the
 * count check at its top, this setup runs only once per instance. Each attack polls IsPlayAnim so
 * the next one starts only after its animation has ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedEngine.Game;
using UnityEngine;

public class AIWorldBossBattle01 : ActorScript, IAIScript
{	
	/// <summary>
	/// MeteoCnt sets both how many anchors BeginAI looks up and how many meteor triggers each
	/// volley creates; an anchor that GameObject.Find cannot find leaves a null entry, and reading
	/// its position then throws.
	/// </summary>
	private const int MeteoCnt = 15;
	private RedParam m_meteoParam = new RedParam();
	private RedParam m_normalAtkParam = new RedParam();
	private RedParam m_strikeParam = new RedParam();
	private List<UnityEngine.GameObject> m_meteos = new List<GameObject>();
	
	public Component Agent
	{
		set{ SetActor( value as RedCharacter);}
	}

	public void BeginAI ()
	{
		if( 0 < m_meteos.Count)
			return;

		for( int i=0; i<AIWorldBossBattle01.MeteoCnt; ++i)
		{
			// The format "{0:00}" pads to two digits, so i = 3 looks up "Meteo03".
			m_meteos.Add( GameObject.Find( string.Format( "Meteo{0:00}", i)));
		}
		
		m_meteoParam[ Param.DataValue] = 800;
		m_normalAtkParam[ Param.DataValue] = 1000;
		m_strikeParam[ Param.DataValue] = 1500;
	}

	public System.Collections.Generic.IEnumerable<SharedEngine.Suspender> UpdateAI()
	{
		// Normal attack
		PlayAnim( "attack_02");
		yield return SharedEngine.Suspender.Do( 1.7f);

		PlayFX( Actor, "fx_mt_worldboss_attack");
		yield return SharedEngine.Suspender.Do( 0.1f);

		CreateTrigger( "WBNormalAtk", m_normalAtkParam, Actor, null, Vector3.up);
		// Polling every 0.1 until the animation ends keeps the idle clip from cutting attack_02
		// short.
		while( IsPlayAnim())
			yield return SharedEngine.Suspender.Do( 0.1f);

		PlayAnim( "idle_01");
		yield return SharedEngine.Suspender.Do( 2.0f);


		// Meteo
		PlayAnim( "attack_01");		
		yield return SharedEngine.Suspender.Do( 0.1f);
		PlayFX( Actor, "fx_mt_worldboss_meteo_ready");
		yield return SharedEngine.Suspender.Do( 2.3f);

		PlayFX( Actor, "fx_mt_worldboss_meteo_shout");
		// Ordering by a random key drawn once for each anchor shuffles the drop order, so meteors
		// land in a different sequence each cycle.
		m_meteos = m_meteos.OrderBy( x => UnityEngine.Random.value).ToList();
		// One trigger is placed at each shuffled anchor, 0.1 apart, so all 15 are created over
		// about 1.5.
		for( int i=0; i<AIWorldBossBattle01.MeteoCnt; ++i)
		{
			CreateTrigger( "WBMeteo", m_meteoParam, Actor, null, m_meteos[ i].transform.position);

			yield return SharedEngine.Suspender.Do( 0.1f);
		}

		while( IsPlayAnim())	
			yield return SharedEngine.Suspender.Do( 0.1f);
		

		PlayAnim( "idle_01");
		yield return SharedEngine.Suspender.Do( 2.0f);
		
		// EarthQuake
		PlayAnim( "attack_03");		
		yield return SharedEngine.Suspender.Do( 1.2f);
		
		PlayFX( Actor, "fx_mt_worldboss_earthquake_ready_l");
		PlayFX( Actor, "fx_mt_worldboss_earthquake_ready_r");
		yield return SharedEngine.Suspender.Do( 0.7f);
		
		PlayFX( Actor, "fx_mt_worldboss_earthquake_attack");
		yield return SharedEngine.Suspender.Do( 0.1f);
		
		PlayFX( Actor, "fx_mt_worldboss_earthquake_crash");
		yield return SharedEngine.Suspender.Do( 0.1f);
		
		CreateTrigger( "WBStrike", m_strikeParam, Actor, null, Vector3.up);

		while( IsPlayAnim())	
			yield return SharedEngine.Suspender.Do( 0.1f);
		
		PlayAnim( "idle_01");
		yield return SharedEngine.Suspender.Do( 2.0f);
	}

	public void EndAI() 
	{
	}

	public void OnNotifyFromActionState(string name) 
	{
	}

    public bool ChangeTransitionWhenSuspend(out string transition)
    {
        transition = string.Empty;        
        return false;            
	}

	private bool IsPlayAnim()
	{
		return IsPlayingAnim( Actor);
	}

	private void PlayAnim( string animName)
	{
		// The clip name gets a BoneBaseName prefix, so "attack_02" becomes
		// "<BoneBaseName>_attack_02".
		PlayAnim( Actor, string.Format( "{0}_{1}", BoneBaseName, animName));
	}
}
