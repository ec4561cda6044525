/*
 * Read-only view of one mixture data set, which ApedNISTMixPropValue implements.
 * GetNISTMixPropList, called on the library or through the NIST tab launcher, returns entries that
 * callers cast to this type, as the tests do before reading ExpValues or ExpX1.
 */
using System.Collections;

namespace BelneLia.APED.DataProviders
{
    /// <summary>
    /// One mixture property data set pushed by the engine, as AddMixPropertyValue received it.
    /// </summary>
    public interface IApedNISTMixPropValue
    {
        string DesProp { get; }
        string PropNameIdx { get; }
        string PhaseVarIdx { get; }
        string AuthorIdx { get; }
        int ExpNumMix { get; }
        ArrayList ExpValues { get; }
        ArrayList ExpX1 { get; }
        ArrayList ExpTemp { get; }
        ArrayList ExpPres { get; }
        ArrayList ExpUncer { get; }
        ArrayList UncX1 { get; }
        ArrayList UncT { get; }
        ArrayList UncP { get; }
        ArrayList ExpAcc { get; }
        int NVar { get; }
        string TheCitation { get; }
        string PropUnit { get; }
        string Datayear { get; }
        string DataTrange { get; }
        string DataPrange { get; }
        string DesPropShort { get; }
        bool IsFromDataSetForm { get; }
    }
}
