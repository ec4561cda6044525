namespace BelneLia.APED.API
{
    /// <summary>
    /// A databank of a database.
    /// </summary>
    public interface IDatabank
    {
        string Name { get; }
        string Description { get; }
        IDatabase Database { get; }
    }
}
