using System.Reflection;
using System.Runtime.InteropServices;
using BelneLia.APED.Integration;
using Xunit;

// The two singletons are process-wide: tests that use them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would: both singletons are dropped, so the next Instance()
/// call builds them again from the test's configuration.
/// </summary>
public abstract unsafe class NativeCallerTest
{
    protected NativeCallerTest()
    {
        const BindingFlags staticField = BindingFlags.NonPublic | BindingFlags.Static;
        typeof(ApedGUIDataFunctions).GetField("m_pApedGuiDataFunctions", staticField).SetValue(null, null);
        typeof(ApedNISTDataFunctions).GetField("m_pApedNISTDataFunctions", staticField).SetValue(null, null);
    }

    /// <summary>
    /// A null-terminated ANSI copy, as the native engine passes strings; it is never freed.
    /// </summary>
    protected static sbyte* Str(string s)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(s);
    }
}
