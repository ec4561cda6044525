namespace BelneLia.APED
{
    /// <summary>
    /// The application object that ApedGUIDataFunctions and ApedFindDialogWrapper hold; nothing
    /// reads it, so it has no members.
    /// </summary>
    public class ApedApplication
    {
    }
}
