using System;
using UnityEngine;

/// <summary>The battle helpers. SKELETON: filled by the battle part.</summary>
public partial class ActorScript
{
    public static void AddResistAbnormal(RedCharacter actor, Abnormal abnormal, int value) { throw new NotImplementedException(); }
    public static void ApplyAtkSpd(RedCharacter actor) { throw new NotImplementedException(); }
    public static void ApplyMoveSpd(RedCharacter actor) { throw new NotImplementedException(); }
    public static void Buff(RedCharacter sender, RedCharacter receiver, string buffName, RedParam param) { throw new NotImplementedException(); }
    public static void Buff(RedCharacter sender, GameObject receiver, string buffName, RedParam param) { throw new NotImplementedException(); }
    public static Abnormal GetAbnormal(RedParam param, string abnormal) { throw new NotImplementedException(); }
    public static void Heal(RedCharacter sender, RedCharacter receiver, ValueType type, int value, Abnormal abnormal = null, RedParam param = null) { throw new NotImplementedException(); }
    public static void Heal(RedCharacter sender, RedCharacter receiver, HealRatio type, int value, Abnormal abnormal, RedParam param = null) { throw new NotImplementedException(); }
    public static void Heal(RedCharacter sender, GameObject receiver, HealRatio type, int value, Abnormal abnormal, RedParam param) { throw new NotImplementedException(); }
    public static void Hit(RedCharacter sender, RedCharacter receiver, ValueType type, int value, AtkAttribute attribute, Abnormal abnormal = null, RedParam param = null) { throw new NotImplementedException(); }
    public static void Hit(RedCharacter sender, RedCharacter receiver, AtkRatio type, int value, AtkAttribute attribute, Abnormal abnormal = null, RedParam param = null) { throw new NotImplementedException(); }
    public static void Hit(RedCharacter sender, GameObject receiver, AtkRatio type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param) { throw new NotImplementedException(); }
    public static void Hit(RedCharacter sender, RedCharacter receiver, Red.HitType type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param) { throw new NotImplementedException(); }
    public static bool IsDead(RedCharacter actor) { throw new NotImplementedException(); }
    public static void ObserveRecvBattle(RedCharacter actor, Action<BattleMsg> callback, bool add = true, int order = 0) { throw new NotImplementedException(); }
    public static void ObserveSenderBattle(RedCharacter actor, Action<BattleMsg> callback, bool add = true, int order = 0) { throw new NotImplementedException(); }
    public static void SendAbnormal(RedCharacter sender, RedCharacter receiver, Abnormal abnormal, RedParam param) { throw new NotImplementedException(); }
    public static void SendAbnormal(RedCharacter sender, GameObject receiver, Abnormal abnormal, RedParam param) { throw new NotImplementedException(); }
    public static void ResetTexture(RedCharacter actor) { throw new NotImplementedException(); }
    public static void SetTexture(RedCharacter actor, string texture) { throw new NotImplementedException(); }
}
