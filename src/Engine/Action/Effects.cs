using System;
using SharedEngine.Game;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>A played effect. SKELETON: filled by the action part (a stand-in: nothing is drawn).</summary>
    public class Effect
    {
        public GameObject gameObject { get; private set; }
        public void Restore() { throw new NotImplementedException(); }
    }
}

namespace SharedEngine
{
    /// <summary>Plays effects. SKELETON: filled by the action part (a stand-in: nothing is drawn).</summary>
    public class FXPlayer : MonoBehaviour
    {
        public static FXPlayer Instance { get { return Shared.SingleTon<FXPlayer>.Instance; } }
        public Effect Play(string fxName) { throw new NotImplementedException(); }
        public Effect Play(string fxName, Transform parent) { throw new NotImplementedException(); }
    }

    /// <summary>A character's named nodes. SKELETON: filled by the action part.</summary>
    public static class NodeDic
    {
        public static Transform Find(RedCharacter actor, string node) { throw new NotImplementedException(); }
    }
}

namespace SharedEngine.Input
{
    public enum SignalCode
    {
        Attack,
    }

    public enum SignalState
    {
        None,
        Hold,
    }

    /// <summary>A signal of the input device. SKELETON: filled by the action part (a stand-in for the device).</summary>
    public class VirtualSignal
    {
        public SignalState CurrentState { get; set; }
    }

    /// <summary>The input device's signals. SKELETON: filled by the action part (a stand-in for the device).</summary>
    public static class VirtualInput
    {
        public static VirtualSignal GetSignal(SignalCode code) { throw new NotImplementedException(); }
    }
}
