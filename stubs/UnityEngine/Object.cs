// Stand-in for Unity (UnityEngine.Object): a named object that can be destroyed.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal bool m_destroyed;

        /// <summary>A destroyed or missing object tests false, as in Unity.</summary>
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.m_destroyed;
        }

        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject go)
                go.DestroyNow();
            else if (obj is Component component)
                component.gameObject.RemoveComponent(component);
            obj.m_destroyed = true;
        }
    }
}
