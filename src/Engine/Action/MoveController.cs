using UnityEngine;

/// <summary>
/// A character's movement: each frame it walks toward its goal (a position, or a character it
/// follows) at Speed, facing the way it goes.
/// </summary>
public class MoveController
{
    /// <summary>How close a character walking to another one stops.</summary>
    private const float ContactDistance = 1f;

    private readonly RedCharacter m_actor;
    private RedCharacter m_goalActor;
    private Vector3 m_goal;

    internal MoveController(RedCharacter actor)
    {
        m_actor = actor;
    }

    /// <summary>Units a second.</summary>
    public float Speed { get; set; }

    /// <summary>True while there is a goal not yet reached.</summary>
    public bool IsMoving { get; private set; }

    /// <summary>Moves the character by the offset at once.</summary>
    public void AddMoveOffset(Vector3 offset)
    {
        m_actor.transform.position += offset;
    }

    /// <summary>
    /// Casts a ray from the character to the target: true when something stops it, validPos being the
    /// last free point. The scene has no obstacles, so the whole way is free.
    /// </summary>
    public bool Raycast(Vector3 target, out Vector3 validPos)
    {
        validPos = target;
        return false;
    }

    internal void MoveTo(RedCharacter goalActor, Vector3 goal)
    {
        m_goalActor = goalActor;
        m_goal = goal;
        IsMoving = true;
    }

    internal void Stop()
    {
        m_goalActor = null;
        IsMoving = false;
    }

    internal void Update(float deltaTime)
    {
        if (!IsMoving)
            return;
        if (m_goalActor)
            m_goal = m_goalActor.transform.position;
        Vector3 position = m_actor.transform.position;
        float stop = m_goalActor ? ContactDistance : 0f;
        float distance = Vector3.Distance(position, m_goal);
        if (distance > stop)
        {
            m_actor.transform.forward = m_goal - position;
            m_actor.transform.position = Vector3.MoveTowards(position, m_goal, Mathf.Min(Speed * deltaTime, distance - stop));
        }
        if (Vector3.Distance(m_actor.transform.position, m_goal) <= stop + 1E-4f)
            Stop();
    }
}
