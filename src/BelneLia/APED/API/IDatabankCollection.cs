namespace BelneLia.APED.API
{
    /// <summary>
    /// An ordered list of databanks; the string indexer gives the first databank of that name,
    /// ignoring case, or null when there is none.
    /// </summary>
    public interface IDatabankCollection
    {
        int Count { get; }
        IDatabank this[int index] { get; }
        IDatabank this[string name] { get; }
        void Add(IDatabank dbank);
    }
}
