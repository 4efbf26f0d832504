using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>
    /// The running pushes and pulls (CreateMoveEvent*): each moves a transform by an offset, evenly
    /// over its time once its delay has passed. The offset of a move is worked out when it starts;
    /// a following move works it out again each frame, so it ends where its goal then is.
    /// </summary>
    public class MoveEvents : MonoBehaviour
    {
        private class Move
        {
            public Transform Mover;
            public Func<Vector3> Start;
            public bool Follow;
            public Vector3 Offset;
            public float Delay;
            public float Duration;
            public float Elapsed;
            public float Done;
        }

        private readonly List<Move> m_moves = new List<Move>();

        public static void Add(Transform mover, Func<Vector3> start, float duration, float delay, bool follow = false)
        {
            Shared.SingleTon<MoveEvents>.Instance.m_moves.Add(new Move { Mover = mover, Start = start, Duration = duration, Delay = delay, Follow = follow });
        }

        private void Update()
        {
            foreach (Move move in m_moves.ToArray())
            {
                move.Elapsed += Time.deltaTime;
                if (move.Elapsed < move.Delay - 1E-4f)
                    continue;
                if (null != move.Start)
                {
                    move.Offset = move.Start();
                    if (!move.Follow)
                        move.Start = null;
                }
                float done = move.Duration > 0f ? (move.Elapsed - move.Delay) / move.Duration : 1f;
                if (done >= 1f - 1E-4f)
                    done = 1f;
                // A following move's offset is what is left to go: it covers this frame's share of the rest.
                if (move.Mover)
                    move.Mover.position += move.Offset * (move.Follow ? (done - move.Done) / (1f - move.Done) : done - move.Done);
                move.Done = done;
                if (done >= 1f || !move.Mover)
                    m_moves.Remove(move);
            }
        }
    }
}
