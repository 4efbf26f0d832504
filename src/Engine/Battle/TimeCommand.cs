using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine
{
    /// <summary>A timed call: after Time seconds (again every Time seconds when it repeats).</summary>
    public class TimeCommand
    {
        internal float Time;
        internal bool Repeat;
        internal bool AutoRelease;
        internal TimerType TimerType;
        internal Action Callback;
        internal float Elapsed;

        /// <summary>A one-shot command that has run.</summary>
        public bool IsDone { get; internal set; }
    }

    /// <summary>
    /// Runs timed calls on the frame clock. Every TimerType (Scaled, InGame, DELTA_TIME, DELAY,
    /// basedOnUpdate) counts seconds of Time.deltaTime, the one clock the game has.
    /// </summary>
    public class TimeCommandManager : MonoBehaviour
    {
        private readonly List<TimeCommand> m_commands = new List<TimeCommand>();

        public static TimeCommandManager Instance
        {
            get { return Shared.SingleTon<TimeCommandManager>.Instance; }
        }

        /// <summary>
        /// Calls callback after time seconds, and again every time seconds when repeat. A one-shot command
        /// with autoRelease leaves the manager when it has run; without it, it stays (done) until Unregister.
        /// </summary>
        public TimeCommand Register(float time, bool repeat, bool autoRelease, TimerType timerType, Action callback)
        {
            TimeCommand command = new TimeCommand { Time = time, Repeat = repeat, AutoRelease = autoRelease, TimerType = timerType, Callback = callback };
            m_commands.Add(command);
            return command;
        }

        public void Unregister(TimeCommand command)
        {
            m_commands.Remove(command);
        }

        private void Update()
        {
            foreach (TimeCommand command in m_commands.ToArray())
            {
                if (command.IsDone || !m_commands.Contains(command))
                    continue;
                command.Elapsed += UnityEngine.Time.deltaTime;
                if (command.Elapsed < command.Time - 1E-4f)
                    continue;
                if (command.Repeat)
                    command.Elapsed -= Mathf.Max(command.Time, 1E-4f);
                else
                {
                    command.IsDone = true;
                    if (command.AutoRelease)
                        m_commands.Remove(command);
                }
                command.Callback();
            }
        }
    }
}
