using System.Xml;
using BelneLia.APED.Objects;

namespace BelneLia.APED.ApedUtilities
{
    /// <summary>
    /// Writes the database configuration.
    /// </summary>
    public class CConfigFileInstaller
    {
        /// <summary>
        /// Replaces DatabaseConfig.xml with one entry, the local database LocalDB.xml that ships
        /// beside the library.
        /// </summary>
        public void CreateConfigurationFile()
        {
            XmlDocument config = new XmlDocument();
            XmlElement databases = config.CreateElement("Databases");
            XmlElement localDB = config.CreateElement("Database");
            localDB.SetAttribute("Alias", "LocalDB");
            localDB.SetAttribute("File", "LocalDB.xml");
            databases.AppendChild(localDB);
            config.AppendChild(databases);
            config.Save(DatabaseCollection.ConfigFile);
        }
    }
}
