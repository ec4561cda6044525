using BelneLia.APED.API;

namespace BelneLia.APED.Objects
{
    /// <summary>
    /// A databank as a database file lists it.
    /// </summary>
    public class Databank : IDatabank
    {
        public Databank(IDatabase database, string name, string description)
        {
            Database = database;
            Name = name;
            Description = description;
        }

        public string Name { get; }
        public string Description { get; }
        public IDatabase Database { get; }
    }
}
