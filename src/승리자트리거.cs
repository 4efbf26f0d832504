/*
 * Trigger area that heals its sender when an enemy inside it dies, then locks itself until a timer
 * of 4 fires. OnEnter and OnLeave keep m_enemies and each enemy's death callback paired; OnEnd
 * detaches every callback still held and cancels a pending timer.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using TimeCommandManager = SharedEngine.TimeCommandManager;

public class 승리자트리거 : RedTriggerScript {
    //------------------------------------------------------------------------
    private TimeCommand m_timeCommand;
    private List<RedCharacter> m_enemies = new List<RedCharacter>();
    private bool m_isUsable = true;
    private int m_healRatio;

    //------------------------------------------------------------------------
    public 승리자트리거() {
    }
    public override int MaxVisitorCount {
        get { return Trigger.MaxVisitorCount; }
    }
    public override void OnStart() {
        // Read once at start, so the heal amount stays fixed for the trigger's life.
        m_healRatio = RedParam[Param.ifValue7];
    }
    public override void OnBegin() {
    }
    public override void OnUpdate() {
    }
    public override void OnEnd() {
        foreach(var enemy in m_enemies)
            enemy.RemoveDeadCallback(OnDeadCallback);
        m_enemies.Clear();

        if(null != m_timeCommand) {
            SharedEngine.TimeCommandManager.Instance.Unregister(m_timeCommand);
            m_timeCommand = null;
        }
    }
    public override void OnEnter(GameObject visitor) {
        var enemy = visitor.GetComponent<RedCharacter>();

        if(m_enemies.Contains(enemy))
            return;
        
        enemy.AddDeadCallback(OnDeadCallback);
        m_enemies.Add(enemy);

    }
    public override void OnLeave(GameObject visitor) {
        var enemy = visitor.GetComponent<RedCharacter>();

        if(m_enemies.Remove(enemy))
            enemy.RemoveDeadCallback(OnDeadCallback);

    }
    public override void OnRepeat(GameObject visitor) {
    }
    public override void OnDestroy(GameObject visitor) {
    }

    private void OnDeadCallback(RedCharacter enemy) {
        // An enemy not in the list, or any death during the lockout, causes no heal; a listed
        // enemy is removed in either case.
        if(false == m_enemies.Remove(enemy) || m_isUsable == false)
            return;

        m_isUsable = false;

        // Sender is both healer and healed, and the stored ifValue7 is passed with
        // ValueType.Value.
        ActorScript.Heal(Sender, Sender, ValueType.Value, m_healRatio, Abnormal.None, RedParam);

        m_timeCommand = TimeCommandManager.Instance.Register(4, false, true, TimerType.basedOnUpdate, () => { 
            m_isUsable = true;
			m_timeCommand = null;
        });
    }
}
