using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BelneLia.APED.API;

namespace BelneLia.APED.Objects
{
    /// <summary>
    /// The databases that DatabaseConfig.xml in the application's folder names:
    /// &lt;Databases&gt;&lt;Database Alias="..." File="..." /&gt;&lt;/Databases&gt;, each file relative
    /// to that folder. A database that does not load is left out and its exception kept.
    /// </summary>
    public class DatabaseCollection
    {
        private List<IDatabase> m_Databases = new List<IDatabase>();
        private List<KeyValuePair<string, Exception>> m_Exceptions = new List<KeyValuePair<string, Exception>>();

        internal static string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseConfig.xml"); }
        }

        /// <summary>
        /// Adds every databank of every database that loads, in order, to dbanks.
        /// </summary>
        public DatabaseCollection(DatabankCollection dbanks)
        {
            XmlDocument config = new XmlDocument();
            try
            {
                config.Load(ConfigFile);
            }
            catch (Exception e)
            {
                m_Exceptions.Add(new KeyValuePair<string, Exception>(Path.GetFileName(ConfigFile), e));
                return;
            }
            foreach (XmlElement entry in config.DocumentElement.GetElementsByTagName("Database"))
            {
                string alias = entry.GetAttribute("Alias");
                try
                {
                    IDatabase dbase = new Database(alias, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, entry.GetAttribute("File")));
                    IDatabankCollection dbaseDbanks = null;
                    dbase.EnumerateDatabanks(ref dbaseDbanks);
                    for (int i = 0; i < dbaseDbanks.Count; ++i)
                    {
                        dbanks.Add(dbaseDbanks[i]);
                    }
                    m_Databases.Add(dbase);
                }
                catch (Exception e)
                {
                    m_Exceptions.Add(new KeyValuePair<string, Exception>(alias, e));
                }
            }
        }

        public int Count
        {
            get { return m_Databases.Count; }
        }

        public IDatabase this[int index]
        {
            get { return m_Databases[index]; }
        }

        /// <summary>
        /// The first database with that alias, ignoring case, or null.
        /// </summary>
        public IDatabase this[string alias]
        {
            get { return m_Databases.Find(dbase => dbase.Alias.ToLowerInvariant() == alias.ToLowerInvariant()); }
        }

        /// <summary>
        /// Writes one line to standard error for each database, or configuration, that did not load.
        /// </summary>
        public void GetExceptionResults()
        {
            foreach (KeyValuePair<string, Exception> result in m_Exceptions)
            {
                Console.Error.WriteLine(result.Key + ": " + result.Value.Message);
            }
        }
    }
}
