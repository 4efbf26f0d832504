using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>Runs coroutines frame by frame. SKELETON: filled by the action part.</summary>
    public class ToOnCoroutine : MonoBehaviour
    {
        public class Command
        {
            public bool IsExpired { get { throw new NotImplementedException(); } }
            public bool MoveNext() { throw new NotImplementedException(); }
        }

        public void Unregister(Command command) { throw new NotImplementedException(); }
    }
}
