namespace BelneLia.APED.API
{
    /// <summary>
    /// A configured database: its alias, its description and the databanks it holds.
    /// </summary>
    public interface IDatabase
    {
        string Alias { get; }
        string Description { get; }
        void EnumerateDatabanks(ref IDatabankCollection dbanks);
    }
}
