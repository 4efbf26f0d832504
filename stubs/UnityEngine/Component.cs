// Stand-in for Unity (UnityEngine.Component, MonoBehaviour): a part of a game object.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public virtual Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
            name = owner.name;
        }

        /// <summary>
        /// T must be a class here, unlike Unity's GetComponent&lt;T&gt;, which has no constraint.
        /// </summary>
        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled { get; set; } = true;

        internal bool m_started;
    }
}
