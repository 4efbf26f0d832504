/*
 * Buff that keeps one hit from killing the receiver: the lethal hit is reduced so 1 HP remains, a
 * fixed-name trigger is spawned on the receiver, and the buff removes itself.
 */
using UnityEngine;

public class 하후돈투신 : RedBuffScript {
    //------------------------------------------------------------------------
    public 하후돈투신() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return 0;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true);
        
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
    }

    public override void OnReset() {
        
    }


    public void OnBattle(BattleMsg battleMsg) {
        // Zero-damage and non-damage messages are ignored, so they never use up the buff.
        if(battleMsg.MsgType != BattleMsgType.Damage || battleMsg.Value == 0)
            return;
        
        var hp = Receiver.Status.HP;

        // Lets the hit through unless it would leave 0 HP or less; with 100 HP a 120 hit is cut to
        // 99 and leaves 1.
        if(0 < hp - battleMsg.Value)
            return;

        // With hp of 1 the hit becomes 0, leaving the receiver at 1 HP.
        battleMsg.Value = hp - 1;

		ActorScript.CreateTrigger("XiahoudunPT3", RedParam, Receiver, Receiver, Vector3.up);
		
		Receiver.RemoveBuff(Property.name);
    }
}
