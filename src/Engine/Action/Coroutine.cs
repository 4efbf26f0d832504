using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine
{
    /// <summary>A coroutine's wait: Do() to the next frame, Do(seconds) for that many seconds.</summary>
    public class Suspender
    {
        private Suspender(float seconds)
        {
            Time = seconds;
        }

        /// <summary>The seconds to wait; 0 waits for the next frame.</summary>
        public float Time { get; private set; }

        public static Suspender Do()
        {
            return new Suspender(0f);
        }

        public static Suspender Do(float time)
        {
            return new Suspender(time);
        }
    }
}

namespace SharedEngine.Game
{
    /// <summary>Runs the registered coroutines, each step when its wait is over, every frame.</summary>
    public class ToOnCoroutine : MonoBehaviour
    {
        private readonly List<Command> m_commands = new List<Command>();

        /// <summary>A registered coroutine.</summary>
        public class Command
        {
            private readonly IEnumerator<Suspender> m_routine;
            private int m_wakeFrame;
            private float m_wakeTime;

            internal Command(IEnumerator<Suspender> routine)
            {
                m_routine = routine;
                m_wakeFrame = Time.frameCount + 1;
                m_wakeTime = Time.time;
            }

            /// <summary>True once the coroutine has ended or was unregistered.</summary>
            public bool IsExpired { get; internal set; }

            internal bool IsDue
            {
                get { return !IsExpired && Time.frameCount >= m_wakeFrame && Time.time >= m_wakeTime - 1E-4f; }
            }

            /// <summary>Runs the coroutine up to its next wait; false when it has ended.</summary>
            public bool MoveNext()
            {
                if (IsExpired)
                    return false;
                if (!m_routine.MoveNext())
                {
                    IsExpired = true;
                    return false;
                }
                Suspender wait = m_routine.Current;
                m_wakeFrame = Time.frameCount + 1;
                m_wakeTime = Time.time + (null == wait ? 0f : wait.Time);
                return !IsExpired;
            }
        }

        /// <summary>Registers a coroutine; its first step runs on the next frame (or at once by MoveNext).</summary>
        public Command Register(IEnumerator<Suspender> routine)
        {
            Command command = new Command(routine);
            m_commands.Add(command);
            return command;
        }

        /// <summary>Stops a coroutine: it runs no more steps.</summary>
        public void Unregister(Command command)
        {
            command.IsExpired = true;
            m_commands.Remove(command);
        }

        private void Update()
        {
            foreach (Command command in m_commands.ToArray())
                if (command.IsDue)
                    command.MoveNext();
            m_commands.RemoveAll(command => command.IsExpired);
        }
    }
}
