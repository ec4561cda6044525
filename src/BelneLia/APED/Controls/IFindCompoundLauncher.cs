/*
 * Declares what the find-compound dialog asks of its opener: the starting search text, whether
 * databank lists may change and whether the databanks tab is shown, the selected and available
 * databanks through ref parameters, a filter switch, the database, and a button callback.
 */
using System.Collections;
using BelneLia.APED.API;

namespace BelneLia.APED.Controls
{
    /// <summary>
    /// What the find-compound dialog reads from whoever opens it.
    /// </summary>
    public interface IFindCompoundLauncher
    {
        string GetInitialSearchString();
        bool CanModifyDatabankLists();
        bool CanShowDatabanksTab();
        void GetSelectedDatabanks(ref IDatabankCollection selectedDbanks);
        void GetAvailableDatabanks(ref IDatabankCollection availableDbanks);
        void SetAvailableDatabanks(IDatabankCollection availableDbanks);
        bool FilterEnabled();
        IDatabase Database { get; set; }
        void ButtonClicked(string windowTitle, ArrayList propNames, string tabName, ArrayList TDEReevalT, int iHelpCode);
    }
}
