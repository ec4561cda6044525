/*
 * Drives ApedGUIDataFunctions the way a native caller would, passing strings through Str and
 * reading results from ref parameters and stack buffers. The expected values come from the test
 * configuration: DB1 with BANKA and BANKB, DB2 with BANKA, and a MISSINGDB entry whose file does
 * not load. Two helpers turn a databank collection into its monikers and capture the standard
 * error that GetExceptionResults writes to.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using BelneLia.APED.API;
using BelneLia.APED.Objects;
using Xunit;

public unsafe class GuiDataFunctionsTests : NativeCallerTest
{
    /// <summary>
    /// Maps each databank to its moniker in collection order; the expected arrays show the alias
    /// and the databank name joined by one space, e.g. "DB1 BANKA".
    /// </summary>
    private static string[] Monikers(IDatabankCollection dbanks)
    {
        return Enumerable.Range(0, dbanks.Count).Select(i => ApedGUIDataFunctions.Instance().GetMonikerForDbank(dbanks[i])).ToArray();
    }

    /// <summary>
    /// Swaps Console.Error for a StringWriter while action runs and returns what was written. The
    /// finally restores the original writer even when action throws, so later output is not
    /// captured by a test that failed.
    /// </summary>
    private static string StandardError(Action action)
    {
        TextWriter standardError = Console.Error;
        StringWriter written = new StringWriter();
        Console.SetError(written);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(standardError);
        }
        return written.ToString();
    }

    [Fact]
    public void FindsDatabankByNamesInAnyCaseAndByItsMoniker()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        IDatabank dbank = null;
        Assert.True(gui.GetIDatabankFromDbaseDbank(Str("db2"), Str("banka"), ref dbank));
        Assert.Equal("Bank A of DB2", dbank.Description);

        IDatabank found = null;
        Assert.True(gui.FindDbankByMoniker(Str(gui.GetMonikerForDbank(dbank)), ref found));
        Assert.Same(dbank, found);

        Assert.False(gui.GetIDatabankFromDbaseDbank(Str("DB1"), Str("NOSUCH"), ref dbank));
        Assert.Null(dbank);
        Assert.False(gui.FindDbankByMoniker(Str("DB1 BANKA X"), ref found));
        Assert.Null(found);
    }

    [Fact]
    public void ListsEveryDatabankUntilRestrictedToThePureList()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        DatabankCollection all = new DatabankCollection();
        Assert.True(gui.GetAllDatabanks(all));
        Assert.Equal(new[] { "DB1 BANKA", "DB1 BANKB", "DB2 BANKA" }, Monikers(all));

        sbyte*[] pureList = { Str("DB2 BANKA"), Str("DB1 NOSUCH") };
        fixed (sbyte** list = pureList)
        {
            gui.SetPureDatabankList(list, 2);
        }
        DatabankCollection pure = new DatabankCollection();
        gui.GetAllDatabanks(pure);
        Assert.Equal(new[] { "DB2 BANKA" }, Monikers(pure));
    }

    [Fact]
    public void CopiesDescriptionsIntoTheNativeBuffer()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        sbyte* buffer = stackalloc sbyte[64];
        Assert.True(gui.GetDescriptionStr(Str("DB1"), buffer, 64));
        Assert.Equal("First test database", new string(buffer));
        Assert.True(gui.GetDescriptionStr(Str("db1.bankb"), buffer, 64));
        Assert.Equal("Bank B of DB1", new string(buffer));
        Assert.False(gui.GetDescriptionStr(Str("DB1"), buffer, 8));
        Assert.Equal("", new string(buffer));
        Assert.False(gui.GetDescriptionStr(Str("DB1.NOSUCH"), buffer, 64));
        Assert.Equal("", new string(buffer));
    }

    [Fact]
    public void CopyStringToCharBufferFailsOnEmptyTooLongOrLeadingSpace()
    {
        sbyte* buffer = stackalloc sbyte[4];
        Assert.True(ApedGUIDataFunctions.CopyStringToCharBuffer("ABC", buffer, 4));
        Assert.Equal("ABC", new string(buffer));
        Assert.False(ApedGUIDataFunctions.CopyStringToCharBuffer("", buffer, 4));
        Assert.False(ApedGUIDataFunctions.CopyStringToCharBuffer("ABCD", buffer, 4));
        Assert.False(ApedGUIDataFunctions.CopyStringToCharBuffer(" AB", buffer, 4));
    }

    [Fact]
    public void DatabaseWithMissingFileIsLeftOutAndReported()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        string[] lines = StandardError(gui.GetExceptionResults).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Single(lines);
        Assert.StartsWith("MISSINGDB: ", lines[0]);
        sbyte* buffer = stackalloc sbyte[8];
        Assert.False(gui.GetDescriptionStr(Str("MISSINGDB"), buffer, 8));
    }

    [Fact]
    public void ConfigurationWrittenWithLocalDatabaseLoads()
    {
        string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseConfig.xml");
        string testConfig = File.ReadAllText(config);
        try
        {
            ApedGUIDataFunctions.Instance().CreateConfigFileWithLocalDB();
            DatabaseCollection dbases = new DatabaseCollection(new DatabankCollection());
            Assert.Equal(1, dbases.Count);
            Assert.Equal("Local database", dbases["localdb"].Description);
            Assert.Equal("", StandardError(dbases.GetExceptionResults));
        }
        finally
        {
            File.WriteAllText(config, testConfig);
        }
    }

    [Fact]
    public void GroupsNamedDatabanksByDatabase()
    {
        ApedGUIDataFunctions gui = ApedGUIDataFunctions.Instance();
        sbyte*[] names = { Str("DB1"), Str("DB2.BANKA"), Str("NOSUCHDB"), null };
        ICollection grouped = null;
        fixed (sbyte** list = names)
        {
            Assert.True(gui.GetDatabaseAndDatabanks(list, ref grouped));
        }
        Hashtable table = (Hashtable)grouped;
        Assert.Equal(2, table.Count);
        DatabankCollection all = new DatabankCollection();
        gui.GetAllDatabanks(all);
        Assert.Equal(new object[] { all[0], all[1] }, ((ArrayList)table[all[0].Database]).ToArray());
        Assert.Equal(new object[] { all[2] }, ((ArrayList)table[all[2].Database]).ToArray());
    }
}
