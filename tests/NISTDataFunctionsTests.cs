/*
 * Exercises ApedNISTDataFunctions as a native caller. Pure and mixture data are stored per
 * compound or per pair and read back as ArrayLists, and engine results go to whichever dialog
 * SetDBox registered. RecordingDialog turns each forwarded call into one string, so a test can
 * check the whole sequence in one assertion. The AddPropertyValue helper fills in the many fixed
 * arguments.
 */
using System.Collections;
using System.Collections.Generic;
using BelneLia.APED.Controls;
using BelneLia.APED.DataProviders;
using BelneLia.APED.Integration;
using Xunit;

public unsafe class NISTDataFunctionsTests : NativeCallerTest
{
    /// <summary>
    /// The caller's compound dialog, reduced to a log of what it is handed.
    /// </summary>
    private class RecordingDialog : IDbankCompoundDialogBox
    {
        public List<string> Calls = new List<string>();

        /// <summary>
        /// Writes a null list as "null" so that it stays distinct from an empty list, which would
        /// join to "".
        /// </summary>
        private static string L(ArrayList list)
        {
            return list == null ? "null" : string.Join(",", list.ToArray());
        }

        public void PushParaCitation(string desPara, string citationIndex, string citation)
        {
            Calls.Add("Citation " + desPara + " " + citationIndex + " " + citation);
        }

        public void PushParaReeval(int TDERevalTpoint, ArrayList reevalx, ArrayList reevaly)
        {
            Calls.Add("Reeval " + TDERevalTpoint + " " + L(reevalx) + " " + L(reevaly));
        }

        public void PushParaFitting(int Fitting, string desProp, int numExpMix, ArrayList CalValue,
                                    ArrayList CalX1, ArrayList CalTemp, ArrayList CalPres)
        {
            Calls.Add("Fitting " + Fitting + " " + desProp + " " + numExpMix + " " + L(CalValue) + " " + L(CalX1) + " " + L(CalTemp) + " " + L(CalPres));
        }

        public void PushPropConsistencyTestBack(string desProp, double t0VLEQuality, ArrayList t1Herington,
                                                ArrayList t2VanNess, ArrayList t3Point, ArrayList t4Infinite)
        {
            Calls.Add("Consistency " + desProp + " " + t0VLEQuality + " " + L(t1Herington) + " " + L(t2VanNess) + " " + L(t3Point) + " " + L(t4Infinite));
        }

        public void PushPropDRSDefaultPropertyBack(string DRSDefaultProperty)
        {
            Calls.Add("Default " + DRSDefaultProperty);
        }

        public void ApedTEDResultFormResize(double x, double y)
        {
            Calls.Add("Resize " + x + " " + y);
        }

        public void OnCloseTDEDialog()
        {
            Calls.Add("Close");
        }
    }

    /// <summary>
    /// Passes values.Length as the count together with a pointer that is pinned only inside fixed,
    /// and returns the library's success flag.
    /// </summary>
    private static bool AddPropertyValue(sbyte* propName, params double[] values)
    {
        fixed (double* propValues = values)
        {
            return ApedNISTDataFunctions.Instance().AddPropertyValue(propName, Str("DIPPR"), Str("TB"), Str(""), 1,
                Str("T"), Str(""), Str("K"), values.Length, propValues, 0.1, 0, null, null, null, null, null, null,
                0, null, null, null, null, null, null, 0, null, null, null, null, Str(""), Str(""));
        }
    }

    [Fact]
    public void PureValuesAreKeptPerCompound()
    {
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        Assert.True(nist.SetCompoundName(Str("WATER")));
        Assert.True(AddPropertyValue(Str("TB"), 373.0));
        Assert.True(AddPropertyValue(Str("TC"), 647.0, 648.0));
        Assert.Equal("WATER", nist.GetCompoundName());
        ArrayList values = nist.GetNISTPropList();
        Assert.Equal(2, values.Count);
        IApedNISTPropValue second = (IApedNISTPropValue)values[1];
        Assert.Equal("TC", second.PropName);
        Assert.Equal(new object[] { 647.0, 648.0 }, second.PropValues.ToArray());

        Assert.True(nist.SetCompoundName(Str("ETHANOL")));
        Assert.Empty(nist.GetNISTPropList());
        Assert.False(AddPropertyValue(null, 351.0));
        Assert.Empty(nist.GetNISTPropList());
    }

    [Fact]
    public void MixtureValuesAreKeptPerPair()
    {
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        Assert.True(nist.SetMixCompoundName(Str("WATER"), Str("ETHANOL")));
        double[] x1 = { 0.25, 0.75 };
        fixed (double* expX1 = x1)
        {
            Assert.True(nist.AddMixPropertyValue(Str("VLE"), Str("1"), Str("2"), Str("3"), 2, null, expX1, null,
                null, null, null, null, null, null, 2, Str("CITATION"), Str("kPa"), Str("1990"), Str("300-350"),
                Str("101"), Str("VLE"), true));
        }
        Assert.Equal("WATER", nist.GetCompoundName());
        Assert.Equal("ETHANOL", nist.GetCompoundName2());
        IApedNISTMixPropValue value = (IApedNISTMixPropValue)Assert.Single(nist.GetNISTMixPropList());
        Assert.Equal(new object[] { 0.25, 0.75 }, value.ExpX1.ToArray());
        Assert.Equal("CITATION", value.TheCitation);

        Assert.False(nist.SetMixCompoundName(Str("WATER"), null));
        Assert.Single(nist.GetNISTMixPropList());
        Assert.True(nist.SetMixCompoundName(Str("WATER"), Str("METHANOL")));
        Assert.Empty(nist.GetNISTMixPropList());
    }

    [Fact]
    public void EngineResultsReachTheRegisteredDialog()
    {
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        RecordingDialog dialog = new RecordingDialog();
        nist.SetDBox(dialog);
        double[] values = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        fixed (double* v = values)
        {
            nist.PushParaCitation(Str("PARA"), Str("1"), Str("CITATION"));
            nist.PushParaReeval(2, v, v + 2);
            nist.PushParaFitting(1, Str("VLE"), 2, v, null, v, null);
            nist.PushParaFitting(2000, Str("AZ"), 0, v, v, v, v);
            nist.PushPropConsistencyTestBack(Str("VLE"), 3, v, null, v, null);
            nist.PushPropDRSDefaultPropertyBack(Str("TB"));
            nist.ApedTEDResultFormResize(4, 5);
            nist.ForceCloseTDEDialog();
        }
        Assert.Equal(new[]
        {
            "Citation PARA 1 CITATION",
            "Reeval 2 1,2 3,4",
            "Fitting 1 VLE 2 1,2 null 1,2 null",
            "Fitting 2000 AZ 0 1,2,3,4,5,6 1,2,3,4,5,6,7,8,9,10 null null",
            "Consistency VLE 3 1,2,3,4,5,6 null 1,2 null",
            "Default TB",
            "Resize 4 5",
            "Close",
        }, dialog.Calls);
    }

    [Fact]
    public void NothingIsForwardedWithoutADialog()
    {
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        RecordingDialog dialog = new RecordingDialog();
        nist.SetDBox(dialog);
        nist.SetDBox(null);
        nist.PushParaCitation(Str("PARA"), Str("1"), Str("CITATION"));
        nist.PushParaReeval(0, null, null);
        nist.PushPropDRSDefaultPropertyBack(Str("TB"));
        nist.ForceCloseTDEDialog();
        Assert.Empty(dialog.Calls);
    }
}
