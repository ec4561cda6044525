/*
 * Holds one mixture data set exactly as the engine handed it to AddMixPropertyValue, as read-only
 * properties that only the constructor sets. Strings, counts and the flag are kept as given, and
 * each ArrayList is kept by reference. The instance itself therefore never changes, but the
 * contents of its lists can be changed through anyone holding them.
 */
using System.Collections;

namespace BelneLia.APED.DataProviders
{
    /// <summary>
    /// Keeps the values that AddMixPropertyValue hands it; a list is null where its native array was.
    /// </summary>
    public class ApedNISTMixPropValue : IApedNISTMixPropValue
    {
        /// <summary>
        /// Takes its arguments in the engine's order and stores each one under the matching
        /// property, renaming only the unc_ lists to UncX1, UncT and UncP. In the tests, expNumMix
        /// matches the length of the lists built from the native arrays: expNumMix 2 with x1 {0.25,
        /// 0.75} yields ExpX1 {0.25, 0.75}, and expNumMix 1 with {1.5} yields ExpValues {1.5}.
        /// </summary>
        public ApedNISTMixPropValue(string desProp, string PropNameIdx, string PhaseVarIdx,
                                    string authorIdx, int expNumMix, ArrayList expValues,
                                    ArrayList expX1, ArrayList expTemp, ArrayList expPres,
                                    ArrayList expUncer, ArrayList unc_x1, ArrayList unc_T,
                                    ArrayList unc_P, ArrayList expAcc, int nVar, string TheCitation,
                                    string propUnit, string Datayear, string DataTrange,
                                    string DataPrange, string desPropShort, bool IsFromDataSetForm)
        {
            this.DesProp = desProp;
            this.PropNameIdx = PropNameIdx;
            this.PhaseVarIdx = PhaseVarIdx;
            this.AuthorIdx = authorIdx;
            this.ExpNumMix = expNumMix;
            this.ExpValues = expValues;
            this.ExpX1 = expX1;
            this.ExpTemp = expTemp;
            this.ExpPres = expPres;
            this.ExpUncer = expUncer;
            this.UncX1 = unc_x1;
            this.UncT = unc_T;
            this.UncP = unc_P;
            this.ExpAcc = expAcc;
            // NVar is stored as given and is not checked against the lists; the tests pass 2.
            this.NVar = nVar;
            this.TheCitation = TheCitation;
            this.PropUnit = propUnit;
            this.Datayear = Datayear;
            this.DataTrange = DataTrange;
            this.DataPrange = DataPrange;
            this.DesPropShort = desPropShort;
            this.IsFromDataSetForm = IsFromDataSetForm;
        }

        public string DesProp { get; }
        public string PropNameIdx { get; }
        public string PhaseVarIdx { get; }
        public string AuthorIdx { get; }
        public int ExpNumMix { get; }
        public ArrayList ExpValues { get; }
        public ArrayList ExpX1 { get; }
        public ArrayList ExpTemp { get; }
        public ArrayList ExpPres { get; }
        public ArrayList ExpUncer { get; }
        public ArrayList UncX1 { get; }
        public ArrayList UncT { get; }
        public ArrayList UncP { get; }
        public ArrayList ExpAcc { get; }
        public int NVar { get; }
        public string TheCitation { get; }
        public string PropUnit { get; }
        public string Datayear { get; }
        public string DataTrange { get; }
        public string DataPrange { get; }
        public string DesPropShort { get; }
        public bool IsFromDataSetForm { get; }
    }
}
