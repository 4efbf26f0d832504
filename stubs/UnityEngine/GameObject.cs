// Stand-in for Unity (UnityEngine.GameObject): a named, tagged holder of components in one scene list.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> s_scene = new List<GameObject>();

        private readonly List<Component> m_components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            tag = "Untagged";
            transform = new Transform();
            transform.Attach(this);
            s_scene.Add(this);
        }

        public Transform transform { get; private set; }

        /// <summary>
        /// Any string is accepted here; Unity throws when the tag is not defined.
        /// </summary>
        public string tag { get; set; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity also sends OnEnable or OnDisable to the components.
            activeSelf = value;
        }

        /// <summary>Adds a component and calls its Awake at once, as Unity does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.Attach(this);
            m_components.Add(component);
            if (component is MonoBehaviour)
                Message(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in m_components)
                if (component is T found)
                    return found;
            return null;
        }

        internal IEnumerable<Component> Components
        {
            get { return m_components.ToArray(); }
        }

        internal void RemoveComponent(Component component)
        {
            m_components.Remove(component);
        }

        internal void DestroyNow()
        {
            // Removal happens at once here; Unity's Destroy takes effect only after the current
            // frame's update.
            s_scene.Remove(this);
            foreach (Transform child in transform.Children)
                Destroy(child.gameObject);
            foreach (Component component in m_components)
                component.m_destroyed = true;
            m_destroyed = true;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in s_scene)
                if (go.name == name)
                    return go;
            return null;
        }

        /// <summary>Calls a Unity message method (Awake, Start, Update) the component declares.</summary>
        internal static void Message(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            info?.Invoke(component, null);
        }
    }
}
