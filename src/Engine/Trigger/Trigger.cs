using System;
using System.Collections.Generic;
using SharedEngine.Game;
using UnityEngine;

namespace SharedEngine
{
    /// <summary>
    /// A trigger on the field: its own game object at a place, the row of the trigger table it was
    /// made from, and its script. TriggerCollision is an area, TriggerTarget a projectile.
    /// </summary>
    public abstract class Trigger : MonoBehaviour
    {
        public string Abnormal { get; protected set; }
        public string EBuff { get; protected set; }
        public string FBuff { get; protected set; }
        public int MaxVisitorCount { get; protected set; }
        /// <summary>The push direction, in the frame whose forward points from the trigger to the character.</summary>
        public Vector3 MoveDirection { get; protected set; }
        public float MoveDistance { get; protected set; }
        public float MoveLifeTime { get; protected set; }

        protected TriggerTable.Row m_row;
        protected RedCharacter m_sender;
        protected RedCharacter m_receiver;
        protected float m_age;
        private bool m_ended;

        /// <summary>Makes the trigger of the row on a new game object and starts its script.</summary>
        internal static Trigger Create(TriggerTable.Row row, RedParam param, RedCharacter sender, RedCharacter target, Vector3 position)
        {
            GameObject go = new GameObject(row.Name);
            Trigger trigger = row.IsTarget ? go.AddComponent<TriggerTarget>() : (Trigger)go.AddComponent<TriggerCollision>();
            trigger.m_row = row;
            trigger.m_sender = sender;
            trigger.m_receiver = target;
            trigger.Abnormal = row.Abnormal;
            trigger.EBuff = row.EBuff;
            trigger.FBuff = row.FBuff;
            trigger.MaxVisitorCount = row.MaxVisitorCount;
            trigger.MoveDirection = row.MoveDirection;
            trigger.MoveDistance = row.MoveDistance;
            trigger.MoveLifeTime = row.MoveLifeTime;
            go.transform.forward = sender.transform.forward;
            // Vector3.up is what callers pass when the row places the trigger; any other position is the place.
            go.transform.position = position != Vector3.up ? position : trigger.OriginPosition();
            trigger.Begin(RedParam.WithDefaults(param, row.Params));
            return trigger;
        }

        /// <summary>The character the row places the trigger on: the target if the row says so and there is one, else the sender.</summary>
        protected RedCharacter Origin
        {
            get { return m_row.OnTarget && m_receiver ? m_receiver : m_sender; }
        }

        protected Vector3 OriginPosition()
        {
            Transform origin = Origin.transform;
            return origin.position + origin.forward * m_row.Forward;
        }

        /// <summary>Makes the script and calls its start.</summary>
        protected abstract void Begin(RedParam param);

        /// <summary>The script's last calls.</summary>
        protected abstract void Finish();

        /// <summary>Ends the trigger at once (its script's last calls) and destroys its game object.</summary>
        public void Restore()
        {
            if (m_ended)
                return;
            m_ended = true;
            Finish();
            Destroy(gameObject);
        }

        protected bool Ended
        {
            get { return m_ended; }
        }

        /// <summary>Counts the frame's time; false once the trigger has ended.</summary>
        protected bool Tick()
        {
            if (m_ended)
                return false;
            m_age += Time.deltaTime;
            return true;
        }
    }

    /// <summary>
    /// The trigger table (Data/triggers.tsv): one row a trigger name, with its kind (Area or Target),
    /// script class, placement, shape, timing, the values its script reads and default params.
    /// </summary>
    public static class TriggerTable
    {
        public class Row
        {
            public Row(Dictionary<string, string> cells)
            {
                Name = TableFile.Text(cells, "Name");
                IsTarget = TableFile.Text(cells, "Kind") == "Target";
                Script = TableFile.Text(cells, "Script");
                Side = TableFile.Text(cells, "Side");
                OnTarget = TableFile.Text(cells, "Origin") == "Target";
                Follow = TableFile.Int(cells, "Follow") != 0;
                Forward = TableFile.Float(cells, "Forward");
                IsBox = TableFile.Text(cells, "Shape") == "Box";
                Size = TableFile.Float(cells, "Size");
                Length = TableFile.Float(cells, "Length");
                LifeTime = TableFile.Float(cells, "LifeTime");
                RepeatTime = TableFile.Float(cells, "RepeatTime");
                MaxVisitorCount = TableFile.Int(cells, "MaxVisitorCount");
                Speed = TableFile.Float(cells, "Speed");
                Abnormal = TableFile.Text(cells, "Abnormal");
                EBuff = TableFile.Text(cells, "EBuff");
                FBuff = TableFile.Text(cells, "FBuff");
                string[] dir = TableFile.List(cells, "MoveDirection");
                if (dir.Length == 3)
                    MoveDirection = new Vector3(TableFile.Number(dir[0]), TableFile.Number(dir[1]), TableFile.Number(dir[2]));
                MoveDistance = TableFile.Float(cells, "MoveDistance");
                MoveLifeTime = TableFile.Float(cells, "MoveLifeTime");
                Params = TableFile.Params(cells, "Params");
            }

            public readonly string Name;
            /// <summary>A projectile (Kind Target) rather than an area (Kind Area).</summary>
            public readonly bool IsTarget;
            public readonly string Script;
            /// <summary>Who an area's visitors are, seen from the sender: Enemy, Friend or All.</summary>
            public readonly string Side;
            /// <summary>Placed on the target (Origin Target) rather than on the sender.</summary>
            public readonly bool OnTarget;
            /// <summary>The area keeps to its origin character as it moves.</summary>
            public readonly bool Follow;
            /// <summary>How far ahead of its origin character (along its facing) the trigger is placed.</summary>
            public readonly float Forward;
            /// <summary>A box (Size wide each side, Length deep ahead of the trigger) rather than a circle of radius Size.</summary>
            public readonly bool IsBox;
            public readonly float Size;
            public readonly float Length;
            /// <summary>Seconds an area lasts; 0 lasts until Restore.</summary>
            public readonly float LifeTime;
            /// <summary>Seconds between an area's repeats on each visitor; 0 never repeats.</summary>
            public readonly float RepeatTime;
            public readonly int MaxVisitorCount;
            /// <summary>Units a second a projectile flies; 0 arrives at once.</summary>
            public readonly float Speed;
            public readonly string Abnormal;
            public readonly string EBuff;
            public readonly string FBuff;
            public readonly Vector3 MoveDirection;
            public readonly float MoveDistance;
            public readonly float MoveLifeTime;
            /// <summary>Values the script reads when the caller's param does not hold them.</summary>
            public readonly RedParam Params;
        }

        private static Dictionary<string, Row> s_rows;

        /// <summary>The row of that name, or null (logged).</summary>
        public static Row Get(string name)
        {
            if (null == s_rows)
            {
                s_rows = new Dictionary<string, Row>();
                foreach (Dictionary<string, string> cells in TableFile.Load("triggers.tsv"))
                {
                    Row row = new Row(cells);
                    s_rows[row.Name] = row;
                }
            }
            Row found;
            s_rows.TryGetValue(name ?? "", out found);
            Log.Error(null != found, "TriggerTable : {0} 존재하지 않아요.", name);
            return found;
        }
    }
}

namespace SharedEngine.Game
{
    /// <summary>What the engine calls on an area trigger's script.</summary>
    public interface ITriggerCollisionScript
    {
        void Init(Trigger trigger, RedCharacter sender, RedCharacter receiver, RedParam param);
        int MaxVisitorCount { get; }
        void OnStart();
        void OnBegin();
        void OnUpdate();
        void OnEnd();
        void OnEnter(GameObject visitor);
        void OnRepeat(GameObject visitor);
        void OnLeave(GameObject visitor);
        void OnDestroy(GameObject visitor);
    }

    /// <summary>What the engine calls on a projectile trigger's script.</summary>
    public interface ITriggerTargetScript
    {
        void Init(Trigger trigger, RedCharacter sender, RedCharacter receiver, RedParam param);
        void SetReceiver(RedCharacter receiver);
        void OnBegin();
        void OnUpdate();
        void OnEnd();
        void OnDoneMove();
    }

    /// <summary>
    /// An area trigger. Each frame of its lifetime it finds the living characters of its side inside
    /// it: a newcomer (nearest first, while there are fewer visitors than MaxVisitorCount) gets
    /// OnEnter, each visitor gets OnRepeat every RepeatTime after it entered, one that left or died
    /// gets OnLeave; then OnUpdate. At the end every visitor still inside gets OnDestroy, then OnEnd.
    /// </summary>
    public class TriggerCollision : Trigger
    {
        public static Func<string, ITriggerCollisionScript> CreateScript;

        private class Visit
        {
            public RedCharacter Visitor;
            public float NextRepeat;
        }

        private readonly List<Visit> m_visits = new List<Visit>();
        private ITriggerCollisionScript m_script;

        protected override void Begin(RedParam param)
        {
            m_script = CreateScript(m_row.Script);
            m_script.Init(this, m_sender, m_receiver, param);
            m_script.OnStart();
            m_script.OnBegin();
        }

        private void Update()
        {
            if (!Tick())
                return;
            if (m_row.Follow && Origin)
                transform.position = OriginPosition();
            Scan();
            if (Ended)
                return;
            m_script.OnUpdate();
            if (m_row.LifeTime > 0f && m_age >= m_row.LifeTime - 1E-4f)
                Restore();
        }

        private void Scan()
        {
            foreach (Visit visit in m_visits.ToArray())
            {
                if (IsInside(visit.Visitor))
                    continue;
                m_visits.Remove(visit);
                m_script.OnLeave(visit.Visitor.gameObject);
            }
            if (m_row.RepeatTime > 0f)
                foreach (Visit visit in m_visits.ToArray())
                {
                    if (m_age < visit.NextRepeat - 1E-4f)
                        continue;
                    visit.NextRepeat += m_row.RepeatTime;
                    m_script.OnRepeat(visit.Visitor.gameObject);
                }
            List<RedCharacter> newcomers = new List<RedCharacter>();
            foreach (RedCharacter actor in RedCharacter.All)
                if (IsInside(actor) && null == m_visits.Find(v => v.Visitor == actor))
                    newcomers.Add(actor);
            newcomers.Sort((a, b) => Flat(a.transform.position).magnitude.CompareTo(Flat(b.transform.position).magnitude));
            foreach (RedCharacter actor in newcomers)
            {
                if (m_visits.Count >= m_script.MaxVisitorCount)
                    break;
                m_visits.Add(new Visit { Visitor = actor, NextRepeat = m_age + m_row.RepeatTime });
                Log.Info("{0}: {1} -> {2}", name, m_sender, actor);
                m_script.OnEnter(actor.gameObject);
            }
        }

        /// <summary>The ground-plane offset of a point from the trigger.</summary>
        private Vector3 Flat(Vector3 point)
        {
            Vector3 offset = point - transform.position;
            offset.y = 0f;
            return offset;
        }

        private bool IsInside(RedCharacter actor)
        {
            if (!actor || actor.IsDead() || !IsOfSide(actor))
                return false;
            Vector3 offset = Flat(actor.transform.position);
            if (!m_row.IsBox)
                return offset.magnitude <= m_row.Size;
            Vector3 forward = transform.forward;
            float ahead = offset.x * forward.x + offset.z * forward.z;
            float side = offset.x * forward.z - offset.z * forward.x;
            return ahead >= 0f && ahead <= m_row.Length && Mathf.Abs(side) <= m_row.Size;
        }

        private bool IsOfSide(RedCharacter actor)
        {
            if (m_row.Side == "All")
                return true;
            bool friend = RelationMatrix.Instance.GetRelation(m_sender.tag, actor.tag) == Relation.EQUAL;
            return friend == (m_row.Side == "Friend");
        }

        protected override void Finish()
        {
            foreach (Visit visit in m_visits.ToArray())
                m_script.OnDestroy(visit.Visitor.gameObject);
            m_visits.Clear();
            m_script.OnEnd();
        }
    }

    /// <summary>
    /// A projectile trigger: it flies from where it was placed to its receiver (following it as it
    /// moves) at the row's Speed and calls OnDoneMove on arrival; it ends then, unless the script sent
    /// it on to another receiver (SetTTReceiver). With no receiver it arrives where it is.
    /// </summary>
    public class TriggerTarget : Trigger
    {
        public static Func<string, ITriggerTargetScript> CreateScript;

        private ITriggerTargetScript m_script;
        private Vector3 m_goal;
        private bool m_sentOn;

        protected override void Begin(RedParam param)
        {
            m_goal = transform.position;
            m_script = CreateScript(m_row.Script);
            m_script.Init(this, m_sender, m_receiver, param);
            m_script.OnBegin();
        }

        /// <summary>Sends the projectile on from where it is to another receiver.</summary>
        internal void SendTo(RedCharacter receiver)
        {
            m_receiver = receiver;
            m_sentOn = true;
            m_script.SetReceiver(receiver);
        }

        private void Update()
        {
            if (!Tick())
                return;
            if (m_receiver)
                m_goal = m_receiver.transform.position;
            Vector3 position = m_row.Speed > 0f ? Vector3.MoveTowards(transform.position, m_goal, m_row.Speed * Time.deltaTime) : m_goal;
            transform.forward = position - transform.position;
            transform.position = position;
            m_script.OnUpdate();
            if (position != m_goal)
                return;
            m_sentOn = false;
            Log.Info("{0}: {1} -> {2}", name, m_sender, m_receiver);
            m_script.OnDoneMove();
            if (!m_sentOn)
                Restore();
        }

        protected override void Finish()
        {
            m_script.OnEnd();
        }
    }
}
