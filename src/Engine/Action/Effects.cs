// Stand-ins for the renderer, sound and input device: effects, sounds and message effects are recorded
// (an effect is a game object with its name at its node's position), signals hold the state the host
// sets; nothing is drawn or played.
using System.Collections.Generic;
using SharedEngine.Game;
using UnityEngine;

namespace SharedEngine.Game
{
    /// <summary>A played effect: a game object named after it (with the child nodes of its effects.tsv row).</summary>
    public class Effect
    {
        internal Effect(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; private set; }

        /// <summary>Returns the effect: its game object is destroyed.</summary>
        public void Restore()
        {
            Object.Destroy(gameObject);
        }
    }
}

namespace SharedEngine
{
    /// <summary>Plays effects (a stand-in: each one is recorded and made as a game object, nothing is drawn).</summary>
    public class FXPlayer : MonoBehaviour
    {
        private static Dictionary<string, string[]> s_nodes;

        public static FXPlayer Instance { get { return Shared.SingleTon<FXPlayer>.Instance; } }

        /// <summary>The name of every effect played, in order.</summary>
        public readonly List<string> Played = new List<string>();

        /// <summary>The name of every sound played, in order.</summary>
        public readonly List<string> Sounds = new List<string>();

        /// <summary>Every message effect shown, as "character:a:b".</summary>
        public readonly List<string> Messages = new List<string>();

        public Effect Play(string fxName)
        {
            return Play(fxName, null);
        }

        /// <summary>
        /// Makes the effect at the parent node (under it); an empty name plays nothing and gives null.
        /// The effect's child nodes (effects.tsv: "node=x,y,z" offsets) are placed around it.
        /// </summary>
        public Effect Play(string fxName, Transform parent)
        {
            if (string.IsNullOrEmpty(fxName))
                return null;
            Played.Add(fxName);
            GameObject go = new GameObject(fxName);
            go.transform.position = null == parent ? Vector3.zero : parent.position;
            go.transform.SetParent(parent);
            string[] nodes;
            if (Nodes.TryGetValue(fxName, out nodes))
            {
                foreach (string node in nodes)
                {
                    string[] parts = node.Split('=');
                    string[] xyz = parts[1].Split(',');
                    GameObject child = new GameObject(parts[0]);
                    child.transform.position = go.transform.position + new Vector3(TableFile.Number(xyz[0]), TableFile.Number(xyz[1]), TableFile.Number(xyz[2]));
                    child.transform.SetParent(go.transform);
                }
            }
            return new Effect(go);
        }

        private static Dictionary<string, string[]> Nodes
        {
            get
            {
                if (null == s_nodes)
                {
                    s_nodes = new Dictionary<string, string[]>();
                    foreach (Dictionary<string, string> row in TableFile.Load("effects.tsv"))
                        s_nodes[TableFile.Text(row, "Name")] = TableFile.List(row, "Nodes");
                }
                return s_nodes;
            }
        }
    }

    /// <summary>A character's named nodes (a stand-in: the model has no bones, so a node is its child of that name, else its root).</summary>
    public static class NodeDic
    {
        public static Transform Find(RedCharacter actor, string node)
        {
            return actor.transform.Find(node) ?? actor.transform;
        }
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

    /// <summary>A signal of the input device (a stand-in: the host sets its state).</summary>
    public class VirtualSignal
    {
        public SignalState CurrentState { get; set; }
    }

    /// <summary>The input device's signals (a stand-in: one signal a code, kept for the scene, set by the host).</summary>
    public static class VirtualInput
    {
        public static VirtualSignal GetSignal(SignalCode code)
        {
            Dictionary<SignalCode, VirtualSignal> signals = Shared.SingleTon<Device>.Instance.Signals;
            VirtualSignal signal;
            if (!signals.TryGetValue(code, out signal))
                signals[code] = signal = new VirtualSignal();
            return signal;
        }

        /// <summary>
        /// Holds the stick the way given (Vector3.zero lets it go) for the character it moves, the leader:
        /// while it is held, the leader's move is its MoveByStick state, walking that way at its speed.
        /// </summary>
        public static void SetStick(RedCharacter leader, Vector3 direction)
        {
            Device device = Shared.SingleTon<Device>.Instance;
            device.Leader = leader;
            device.Stick = direction;
        }

        /// <summary>True while the stick is held for that character.</summary>
        public static bool IsStickHeld(RedCharacter actor)
        {
            Device device = Shared.SingleTon<Device>.Instance;
            return actor == device.Leader && Vector3.zero != device.Stick;
        }

        /// <summary>Holds the scene's signals and stick, so a new scene starts with none held.</summary>
        public class Device : MonoBehaviour
        {
            internal readonly Dictionary<SignalCode, VirtualSignal> Signals = new Dictionary<SignalCode, VirtualSignal>();
            internal RedCharacter Leader;
            internal Vector3 Stick;

            private void Update()
            {
                if (Leader && Vector3.zero != Stick && ActorScript.SetAction(Leader, "MoveByStick"))
                {
                    Leader.transform.forward = Stick;
                    Leader.transform.position += Stick.normalized * ActorScript.GetMoveSpd(Leader) * Time.deltaTime;
                }
            }
        }
    }
}
