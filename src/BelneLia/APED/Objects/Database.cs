using System.Xml;
using BelneLia.APED.API;

namespace BelneLia.APED.Objects
{
    /// <summary>
    /// A database read from its file: &lt;Database Description="..."&gt; with one
    /// &lt;Databank Name="..." Description="..." /&gt; per databank.
    /// </summary>
    public class Database : IDatabase
    {
        private DatabankCollection m_Dbanks = new DatabankCollection();

        /// <summary>
        /// Throws when the file is missing or is not readable XML.
        /// </summary>
        public Database(string alias, string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Alias = alias;
            Description = doc.DocumentElement.GetAttribute("Description");
            foreach (XmlElement dbank in doc.DocumentElement.GetElementsByTagName("Databank"))
            {
                m_Dbanks.Add(new Databank(this, dbank.GetAttribute("Name"), dbank.GetAttribute("Description")));
            }
        }

        public string Alias { get; }
        public string Description { get; }

        public void EnumerateDatabanks(ref IDatabankCollection dbanks)
        {
            dbanks = m_Dbanks;
        }
    }
}
