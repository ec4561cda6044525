using System.Collections;

namespace BelneLia.APED.Controls
{
    /// <summary>
    /// What the NIST data tab reads from whoever opens it: the compounds, the NIST property lists
    /// and the class and window names of up to four windows.
    /// </summary>
    public interface INISTDataLauncher
    {
        string GetCompoundName();
        string GetCompoundName2();
        int GetNumberOfCompound();
        void GetNISTPropList(ref ArrayList NISTPropList);
        void GetNISTMixPropList(ref ArrayList NISTMixPropList);
        string GetClassName();
        string GetWindowName();
        string GetClassName2();
        string GetWindowName2();
        string GetClassName3();
        string GetWindowName3();
        string GetClassName4();
        string GetWindowName4();
        void ApedTEDResultFormResize(double x, double y);
    }
}
