using System;
using SharedEngine.Game;

/// <summary>The battle part of a character. SKELETON: filled by the battle part.</summary>
public partial class RedCharacter
{
    public Status Status { get; private set; }
    public BuffManager BuffManager { get; private set; }
    public int[] DynamicProperty { get; private set; }
    /// <summary>Seconds between two normal attacks, after the attack-speed stats (ApplyAtkSpd refreshes it).</summary>
    public float AtkInterval { get { throw new NotImplementedException(); } }
    /// <summary>Units a second, after the move-speed stats (ApplyMoveSpd refreshes it and sets MoveController.Speed).</summary>
    public float MoveSpeed { get { throw new NotImplementedException(); } }
    public int HitRatio { get { throw new NotImplementedException(); } }

    public void AddDeadCallback(Action<RedCharacter> callback) { throw new NotImplementedException(); }
    public void RemoveDeadCallback(Action<RedCharacter> callback) { throw new NotImplementedException(); }
    public void AddRage(int value) { throw new NotImplementedException(); }
    public void AddResistAbnormal(Abnormal abnormal, int value) { throw new NotImplementedException(); }
    public void ApplyAtkSpd() { throw new NotImplementedException(); }
    public void ApplyMoveSpd() { throw new NotImplementedException(); }
    public void EnqueueBattleMsg(BattleMsg msg) { throw new NotImplementedException(); }
    public bool HasAbnormal(Abnormal abnormal) { throw new NotImplementedException(); }
    public void Hit(RedCharacter receiver, ValueType type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param = null) { throw new NotImplementedException(); }
    public bool IsDead() { throw new NotImplementedException(); }
    public void ObserveRecvBattle(Action<BattleMsg> callback, bool add) { throw new NotImplementedException(); }
    public void ObserveSenderBattle(Action<BattleMsg> callback, bool add, int order = 0) { throw new NotImplementedException(); }
    public void RemoveAbnormal(Abnormal abnormal) { throw new NotImplementedException(); }
    public void RemoveBuff(string name) { throw new NotImplementedException(); }
    public void ResetTexture() { throw new NotImplementedException(); }
    public void SetTexture(string texture) { throw new NotImplementedException(); }
}
