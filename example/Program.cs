/*
 * Acts as a native caller of the library in one run. It lists every configured databank with its
 * moniker, looks one up by moniker and copies a description into an 80-byte buffer. It then stores
 * a boiling point for water and reads it back. Finally it registers a console dialog so that an
 * engine citation is forwarded to it. Every string goes in through Str as unmanaged ANSI memory,
 * and results come back as managed objects or through caller-owned buffers.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using BelneLia.APED.API;
using BelneLia.APED.Controls;
using BelneLia.APED.DataProviders;
using BelneLia.APED.Integration;
using BelneLia.APED.Objects;

/// <summary>
/// Plays the native engine's part: it calls the library with null-terminated ANSI strings.
/// </summary>
public static unsafe class Program
{
    /// <summary>
    /// The caller's compound dialog, reduced to printing what it is handed.
    /// </summary>
    private class PrintingDialog : IDbankCompoundDialogBox
    {
        public void PushParaCitation(string desPara, string citationIndex, string citation)
        {
            Console.WriteLine("Dialog: citation " + citationIndex + " for " + desPara + ": " + citation);
        }

        public void PushParaReeval(int TDERevalTpoint, ArrayList reevalx, ArrayList reevaly)
        {
            Console.WriteLine("Dialog: " + TDERevalTpoint + " re-evaluated points");
        }

        public void PushParaFitting(int Fitting, string desProp, int numExpMix, ArrayList CalValue,
                                    ArrayList CalX1, ArrayList CalTemp, ArrayList CalPres)
        {
            Console.WriteLine("Dialog: fitting " + Fitting + " of " + desProp);
        }

        public void PushPropConsistencyTestBack(string desProp, double t0VLEQuality, ArrayList t1Herington,
                                                ArrayList t2VanNess, ArrayList t3Point, ArrayList t4Infinite)
        {
            Console.WriteLine("Dialog: consistency of " + desProp + ": " + t0VLEQuality);
        }

        public void PushPropDRSDefaultPropertyBack(string DRSDefaultProperty)
        {
            Console.WriteLine("Dialog: default property " + DRSDefaultProperty);
        }

        public void ApedTEDResultFormResize(double x, double y)
        {
            Console.WriteLine("Dialog: resize to " + x + " x " + y);
        }

        public void OnCloseTDEDialog()
        {
            Console.WriteLine("Dialog: closed");
        }
    }

    /// <summary>
    /// Copies s with Marshal.StringToHGlobalAnsi, which stores the characters in the system ANSI
    /// code page followed by a null terminator, and returns that address as the sbyte* the
    /// library's entry points take.
    /// </summary>
    private static sbyte* Str(string s)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(s);
    }

    public static void Main()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        DatabankCollection dbanks = new DatabankCollection();
        gui.GetAllDatabanks(dbanks);
        Console.WriteLine("Databanks:");
        for (int i = 0; i < dbanks.Count; ++i)
        {
            Console.WriteLine("  " + gui.GetMonikerForDbank(dbanks[i]) + ": " + dbanks[i].Description);
        }

        // FindDbankByMoniker reports success in its return value and fills dbank through ref. The
        // tests show that a moniker is the database alias and the databank name joined by one
        // space, and that a failed lookup leaves the ref null, so dbank is read only inside the
        // if.
        IDatabank dbank = null;
        if (gui.FindDbankByMoniker(Str("USERDB LABDATA"), ref dbank))
        {
            Console.WriteLine("Found by moniker: " + dbank.Name + " of " + dbank.Database.Alias);
        }
        // The same length, 80, goes with the buffer so that the copy stays inside it. The tests
        // show that the name may be a database alias or "database.databank", and that a
        // description too long for the buffer makes the call return false and leave an empty
        // string.
        sbyte* description = stackalloc sbyte[80];
        if (gui.GetDescriptionStr(Str("PURECOMP.EXTENDED"), description, 80))
        {
            Console.WriteLine("Description of PURECOMP.EXTENDED: " + new string(description));
        }

        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        nist.SetCompoundName(Str("WATER"));
        double boilingPoint = 373.15;
        // The number after the unit is how many doubles are read from the pointer that follows,
        // here 1 from &boilingPoint. The zero counts with null pointers pass no experimental,
        // evaluated or calculated data, so those lists come back null.
        nist.AddPropertyValue(Str("TB"), Str("DIPPR"), Str("Normal boiling point"), Str(""), 1, Str(""), Str(""),
            Str("K"), 1, &boilingPoint, 0.02, 0, null, null, null, null, null, null, 0, null, null, null, null,
            null, null, 0, null, null, null, null, Str(""), Str(""));
        // Only the data set just added is listed, because the list belongs to the compound named
        // last; this prints "WATER TB = 373.15 K".
        foreach (IApedNISTPropValue value in nist.GetNISTPropList())
        {
            Console.WriteLine(nist.GetCompoundName() + " " + value.PropName + " = " + value.PropValues[0] + " " + value.PropUnit);
        }

        // Until a dialog is registered, pushes are dropped. With this one, the next call prints
        // "Dialog: citation 1 for TB: Measured at 101.325 kPa".
        nist.SetDBox(new PrintingDialog());
        nist.PushParaCitation(Str("TB"), Str("1"), Str("Measured at 101.325 kPa"));
    }
}
