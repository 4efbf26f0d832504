// Stand-in for Unity (UnityEngine.Transform): a position, a facing and child nodes; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_forward = Vector3.forward;

        public override Transform transform
        {
            get { return this; }
        }

        public Vector3 position { get; set; }

        /// <summary>The facing, kept flat and normalised; a zero vector leaves it as it was.</summary>
        public Vector3 forward
        {
            get { return m_forward; }
            set
            {
                Vector3 flat = new Vector3(value.x, 0f, value.z);
                if (flat.sqrMagnitude > 0f)
                    m_forward = flat.normalized;
            }
        }

        public Transform parent { get; private set; }

        internal IEnumerable<Transform> Children
        {
            get { return m_children.ToArray(); }
        }

        public void SetParent(Transform newParent)
        {
            parent?.m_children.Remove(this);
            parent = newParent;
            newParent?.m_children.Add(this);
        }

        public Transform Find(string childName)
        {
            foreach (Transform child in m_children)
                if (child.gameObject.name == childName)
                    return child;
            return null;
        }

        /// <summary>The older name of Find.</summary>
        public Transform FindChild(string childName)
        {
            return Find(childName);
        }

        public void LookAt(Vector3 worldPosition)
        {
            forward = worldPosition - position;
        }
    }
}
