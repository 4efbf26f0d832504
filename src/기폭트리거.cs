/*
 * Trigger area that tracks enemies inside it and, when one of them dies, spawns a fixed-name
 * trigger at that enemy's position, then locks itself until a 1.5 update-based timer fires.
 * OnEnter and OnLeave keep m_enemies and each enemy's death callback paired, and OnEnd detaches
 * every callback still held and cancels a pending timer.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using TimeCommandManager = SharedEngine.TimeCommandManager;

public class 기폭트리거 : RedTriggerScript {
    //------------------------------------------------------------------------
    private TimeCommand m_timeCommand;
    private List<RedCharacter> m_enemies = new List<RedCharacter>();
    /// <summary>
    /// Cooldown flag: false from a detonation until the registered timer fires.
    /// </summary>
    private bool m_isUsable = true;

    //------------------------------------------------------------------------
    public 기폭트리거() {
    }
    public override int MaxVisitorCount {
        get { return Trigger.MaxVisitorCount; }
    }
    public override void OnStart() {
    }
    public override void OnBegin() {
    }
    public override void OnUpdate() {
    }
    public override void OnEnd() {
        foreach (var enemy in m_enemies)
            enemy.RemoveDeadCallback(OnDeadCallback);
        m_enemies.Clear();

        if(null != m_timeCommand) {
            SharedEngine.TimeCommandManager.Instance.Unregister(m_timeCommand);
            m_timeCommand = null;
        }
    }
    public override void OnEnter(GameObject visitor) {
        var enemy = visitor.GetComponent<RedCharacter>();

        // Skips duplicates so a visitor entering twice cannot register the callback twice.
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
        // Remove runs first, so a dying enemy leaves the list even while the cooldown blocks the
        // detonation.
        if(false == m_enemies.Remove(enemy) || m_isUsable == false)
            return;

        m_isUsable = false;

        ActorScript.CreateTrigger("TaishiciPT32", RedParam, Sender, null, enemy.transform.position);

        m_timeCommand = TimeCommandManager.Instance.Register(1.5f, false, true, TimerType.basedOnUpdate, () => { 
            m_isUsable = true;
			// Clearing the field lets OnEnd skip unregistering a timer that already fired.
			m_timeCommand = null;
        });
    }
}
