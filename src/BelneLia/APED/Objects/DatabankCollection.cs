using System.Collections.Generic;
using BelneLia.APED.API;

namespace BelneLia.APED.Objects
{
    /// <summary>
    /// Databanks in the order they were added.
    /// </summary>
    public class DatabankCollection : IDatabankCollection
    {
        private List<IDatabank> m_Dbanks = new List<IDatabank>();

        public int Count
        {
            get { return m_Dbanks.Count; }
        }

        public IDatabank this[int index]
        {
            get { return m_Dbanks[index]; }
        }

        /// <summary>
        /// The first databank whose name matches, ignoring case as GetIDatabankFromDbaseDbank does.
        /// </summary>
        public IDatabank this[string name]
        {
            get { return m_Dbanks.Find(dbank => dbank.Name.ToLowerInvariant() == name.ToLowerInvariant()); }
        }

        public void Add(IDatabank dbank)
        {
            m_Dbanks.Add(dbank);
        }
    }
}
