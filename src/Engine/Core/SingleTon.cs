using UnityEngine;

namespace Shared
{
    /// <summary>
    /// The one instance of a behaviour, made on its own game object the first time it is asked for
    /// (and again after a scene reset destroyed it), so the frame driver updates it.
    /// </summary>
    public class SingleTon<T> where T : MonoBehaviour, new()
    {
        private static T s_instance;

        public static T Instance
        {
            get
            {
                if (!s_instance)
                    s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
                return s_instance;
            }
        }
    }
}
