using System.Collections.Generic;

namespace SharedEngine.Game
{
    /// <summary>A read-only view of a list the engine owns.</summary>
    public class DataSources<T>
    {
        private readonly List<T> m_items;

        public DataSources(List<T> items)
        {
            m_items = items;
        }

        public IEnumerable<T> Items
        {
            get { return m_items; }
        }
    }
}
