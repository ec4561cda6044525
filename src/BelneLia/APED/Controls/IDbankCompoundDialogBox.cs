using System.Collections;

namespace BelneLia.APED.Controls
{
    /// <summary>
    /// The compound dialog that ApedNISTDataFunctions forwards engine results to. The dialog is
    /// the caller's: it registers it through ApedNISTDataFunctions.SetDBox.
    /// </summary>
    public interface IDbankCompoundDialogBox
    {
        void PushParaCitation(string desPara, string citationIndex, string citation);
        void PushParaReeval(int TDERevalTpoint, ArrayList reevalx, ArrayList reevaly);
        void PushParaFitting(int Fitting, string desProp, int numExpMix, ArrayList CalValue,
                             ArrayList CalX1, ArrayList CalTemp, ArrayList CalPres);
        void PushPropConsistencyTestBack(string desProp, double t0VLEQuality, ArrayList t1Herington,
                                         ArrayList t2VanNess, ArrayList t3Point, ArrayList t4Infinite);
        void PushPropDRSDefaultPropertyBack(string DRSDefaultProperty);
        void ApedTEDResultFormResize(double x, double y);
        void OnCloseTDEDialog();
    }
}
