using System;
using UnityEngine;

/// <summary>A character's movement. SKELETON: filled by the action part.</summary>
public class MoveController
{
    public float Speed { get; set; }
    public void AddMoveOffset(Vector3 offset) { throw new NotImplementedException(); }
    public bool Raycast(Vector3 target, out Vector3 validPos) { throw new NotImplementedException(); }
}
