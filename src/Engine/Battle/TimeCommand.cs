using System;
using UnityEngine;

namespace SharedEngine
{
    /// <summary>A timed call. SKELETON: filled by the battle part.</summary>
    public class TimeCommand
    {
    }

    /// <summary>Runs timed calls. SKELETON: filled by the battle part.</summary>
    public class TimeCommandManager : MonoBehaviour
    {
        public static TimeCommandManager Instance
        {
            get { return Shared.SingleTon<TimeCommandManager>.Instance; }
        }

        public TimeCommand Register(float time, bool repeat, bool flag, TimerType timerType, Action callback)
        {
            throw new NotImplementedException();
        }

        public void Unregister(TimeCommand command)
        {
            throw new NotImplementedException();
        }
    }
}
