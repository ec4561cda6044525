/*
 * Checks that the two launcher wrappers give the dialogs the state set earlier through the
 * library's native-style calls. ApedFindDialogWrapper returns the pure databank list, the
 * databanks-tab flag, the search text and the caller's own selection. ApedNISTTabWrapper returns
 * the mixture names and data together with the eight class and window names in constructor order.
 */
using System.Collections;
using BelneLia.APED.API;
using BelneLia.APED.DataProviders;
using BelneLia.APED.Integration;
using BelneLia.APED.Objects;
using Xunit;

public unsafe class LauncherTests : NativeCallerTest
{
    [Fact]
    public void FindLauncherOffersThePureListAndTheTabFlag()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        sbyte*[] pureList = { Str("DB1 BANKB") };
        fixed (sbyte** list = pureList)
        {
            gui.SetPureDatabankList(list, 1);
        }
        gui.SetDatabankFlag(false);
        DatabankCollection selection = new DatabankCollection();
        ApedFindDialogWrapper launcher = new ApedFindDialogWrapper(Str("WATER"), selection,
            "C1", "W1", "C2", "W2", "C3", "W3", "C4", "W4");

        IDatabankCollection dbanks = null;
        launcher.GetAvailableDatabanks(ref dbanks);
        Assert.Equal(1, dbanks.Count);
        Assert.Equal("BANKB", dbanks[0].Name);
        launcher.GetSelectedDatabanks(ref dbanks);
        Assert.Same(selection, dbanks);
        Assert.Equal("WATER", launcher.GetInitialSearchString());
        Assert.False(launcher.CanShowDatabanksTab());
    }

    [Fact]
    public void NISTTabLauncherHandsBackTheMixtureData()
    {
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        nist.SetMixCompoundName(Str("WATER"), Str("ETHANOL"));
        double[] values = { 1.5 };
        fixed (double* expValues = values)
        {
            nist.AddMixPropertyValue(Str("VLE"), Str("1"), Str("2"), Str("3"), 1, expValues, null, null, null, null,
                null, null, null, null, 2, Str(""), Str("kPa"), Str(""), Str(""), Str(""), Str("VLE"), false);
        }
        ApedNISTTabWrapper launcher = new ApedNISTTabWrapper(2, "C1", "W1", "C2", "W2", "C3", "W3", "C4", "W4");

        Assert.Equal("WATER", launcher.GetCompoundName());
        Assert.Equal("ETHANOL", launcher.GetCompoundName2());
        Assert.Equal(2, launcher.GetNumberOfCompound());
        ArrayList mixValues = null;
        launcher.GetNISTMixPropList(ref mixValues);
        IApedNISTMixPropValue value = (IApedNISTMixPropValue)Assert.Single(mixValues);
        Assert.Equal(new object[] { 1.5 }, value.ExpValues.ToArray());
        Assert.Equal(new[] { "C1", "W1", "C2", "W2", "C3", "W3", "C4", "W4" }, new[]
        {
            launcher.GetClassName(), launcher.GetWindowName(), launcher.GetClassName2(), launcher.GetWindowName2(),
            launcher.GetClassName3(), launcher.GetWindowName3(), launcher.GetClassName4(), launcher.GetWindowName4(),
        });
    }
}
