/*
 * Bridges native callers and the APED databank model. ApedGUIDataFunctions is a lazily created
 * shared object that holds the database collection, empty lookup tables handed out by reference,
 * and flags. It resolves databanks from native strings given as "alias name" monikers or as
 * "dbase" or "dbase.dbank" names, and writes text back into native buffers through an ANSI
 * conversion and a bounded copy. ApedFindDialogWrapper and ApedNISTTabWrapper capture their
 * settings when constructed and answer dialog queries from them, so SetPureDatabankList and
 * SetDatabankFlag must run before a find wrapper is built. BinaryPropertyValueObjects bundles five
 * collections with a counter.
 */
using BelneLia.APED;
using BelneLia.APED.Objects;
using BelneLia.APED.API;
using BelneLia.APED.ApedUtilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelneLia.APED.Controls;
using BelneLia.APED.Integration;


/// <summary>
/// Supplies the find-compound dialog with its settings. The constructor takes the search string, the
/// selection and the window class and name strings from the caller, and the available databanks and
/// the databank-tab flag from ApedGUIDataFunctions; the NIST callbacks do nothing in this launcher.
/// </summary>
public class ApedFindDialogWrapper: IFindCompoundLauncher, INISTDataLauncher
{
    /// <summary>
    /// This is the caller's collection, held by reference and handed back by GetSelectedDatabanks.
    /// </summary>
    private IDatabankCollection m_SelectedDbanks;
    /// <summary>
    /// This collection is filled once in the constructor, so a later change to the singleton's pure
    /// databank list does not reach an existing wrapper.
    /// </summary>
    private IDatabankCollection m_AvailableDbanks;
    private int m_nReplaceRow;
    /// <summary>
    /// Only the pointer is stored and the text is read when GetInitialSearchString runs, so the
    /// native memory must stay valid until then.
    /// </summary>
    private unsafe sbyte* m_initialSearchString;
    /// <summary>
    /// The flag is copied from the singleton at construction, so a SetDatabankFlag call after that
    /// has no effect on this wrapper.
    /// </summary>
    private bool m_bDatabankTab;
    /// <summary>
    /// The four class and window name pairs are stored as given and returned by the matching
    /// getters; this class does nothing else with them.
    /// </summary>
    private string m_className;
    private string m_windowName;
    private string m_className2;
    private string m_windowName2;
    private string m_className3;
    private string m_windowName3;
    private string m_className4;
    private string m_windowName4;
    private ApedApplication m_ApedApplication;
    private IDatabase _database;

    public unsafe ApedFindDialogWrapper(sbyte* initialSearchString, IDatabankCollection selectedDbanks,
        string className, string windowName, string className2, string windowName2,
        string className3, string windowName3, string className4, string windowName4)
    {
        m_initialSearchString = initialSearchString;
        m_SelectedDbanks = selectedDbanks;
        // The wrapper fills a fresh collection, so it holds its own membership list: the pure list
        // if SetPureDatabankList ran before this, otherwise every databank of every database.
        m_AvailableDbanks = new DatabankCollection();
        ApedGUIDataFunctions.Instance().GetAllDatabanks(m_AvailableDbanks);
        m_bDatabankTab = ApedGUIDataFunctions.Instance().GetDatabankTabFlag();
        m_className = className;
        m_windowName = windowName;
        m_className2 = className2;
        m_windowName2 = windowName2;
        m_className3 = className3;
        m_windowName3 = windowName3;
        m_className4 = className4;
        m_windowName4 = windowName4;
    }

    /// <summary>
    /// m_initialSearchString is expected to point to a null-terminated native string, the one the
    /// constructor was given.
    /// </summary>
    public virtual unsafe string GetInitialSearchString()
    {
        return new string(m_initialSearchString);
    }
    public virtual bool CanModifyDatabankLists()
    {
        return true;
    }
    public virtual bool CanShowDatabanksTab()
    {
        return m_bDatabankTab;
    }
    public virtual void GetSelectedDatabanks(ref IDatabankCollection selectedDbanks)
    {
        // This hands back the reference passed to the constructor, not a copy, so edits by the
        // dialog change the caller's collection.
        selectedDbanks = m_SelectedDbanks;
    }
    public virtual void GetAvailableDatabanks(ref IDatabankCollection availableDbanks)
    {
        availableDbanks = m_AvailableDbanks;
    }
    public virtual void SetAvailableDatabanks(IDatabankCollection availableDbanks)
    {
        // The argument is discarded, and GetAvailableDatabanks keeps returning the list built in
        // the constructor.
        return;
    }
    public virtual bool FilterEnabled()
    {
        return true;
    }

    public virtual IDatabase Database
    {
        get
        {
            // This is plain storage that stays null until a caller sets it; nothing else in this
            // class reads it.
            return _database;
        }
        set
        {
            _database = value;
        }
    }


    public virtual string GetCompoundName()
    {
        // The compound queries give fixed answers here, and the NIST methods below leave the
        // caller's ref arguments as they were.
        return "";
    }
    public virtual string GetCompoundName2()
    {
        return "";
    }

    public virtual int GetNumberOfCompound()
    {
        return 1;
    }

    public virtual void GetNISTPropList(ref ArrayList NISTPropList)
    {

    }

    public virtual void GetNISTMixPropList(ref ArrayList NISTMixPropList)
    {

    }

    public virtual void ButtonClicked(string windowTitle, ArrayList propNames, string tabName, ArrayList TDEReevalT, int iHelpCode)
    {

    }

    public virtual string GetClassName()
    {
        return m_className;
    }

    public virtual string GetWindowName()
    {
        return m_windowName;
    }

    public virtual string GetClassName2()
    {
        return m_className2;
    }

    public virtual string GetWindowName2()
    {
        return m_windowName2;
    }

    public virtual string GetClassName3()
    {
        return m_className3;
    }

    public virtual string GetWindowName3()
    {
        return m_windowName3;
    }

    public virtual string GetClassName4()
    {
        return m_className4;
    }

    public virtual string GetWindowName4()
    {
        return m_windowName4;
    }

    public virtual void ApedTEDResultFormResize(double x, double y)
    {
    }

}
public class ApedGUIDataFunctions
{
    /// <summary>
    /// The first Instance call creates this object and every later call returns it, so all callers
    /// share its collections, tables and flags.
    /// </summary>
    private static ApedGUIDataFunctions m_pApedGuiDataFunctions;
    /// <summary>
    /// m_pDbaseCollection is built over m_pDbankCollection. GetIDatabankFromDbaseDbank searches the
    /// databank collection directly, while the other lookups go through the databases.
    /// </summary>
    private DatabaseCollection m_pDbaseCollection;
    private DatabankCollection m_pDbankCollection;
    private CConfigFileInstaller m_pcfi;
    private ApedApplication m_ApedApplication;
    /// <summary>
    /// The hashtables and lists from here to m_pDuplicateCompTable are created empty and only
    /// handed out by reference through the getters. This class never fills or clears them, so
    /// whatever one holder stores is seen by every other.
    /// </summary>
    private Hashtable m_pCompoundTable;
    private Hashtable m_pPropertyTable;
    private Hashtable m_pDbankTable;
    private Hashtable m_pEngineCompTable;
    private Hashtable m_pGatewayCompTable;
    private Hashtable m_pGatewayPropTable;
    private ArrayList m_pUniqueDatabases;
    private ArrayList m_pConsecutiveDbankSlots;
    private Hashtable m_pDuplicateCompTable;
    /// <summary>
    /// compCount starts at -1 and changes only through SetCompCount, so reading -1 shows it was
    /// never set or was set to -1.
    /// </summary>
    private int compCount;
    private bool m_bDatabankTab;
    /// <summary>
    /// This stays null until SetPureDatabankList runs. Once set, even to an empty collection, it
    /// replaces the full databank walk in GetAllDatabanks.
    /// </summary>
    private IDatabankCollection m_AvailablePureDbanks;
    /// <summary>
    /// Both flags are stored as ints, and the getters report any nonzero value as true.
    /// </summary>
    private int isHYSIDXPresent;
    private int isEDLIDXPresent;

    private ApedGUIDataFunctions()
    {
        m_pDbankCollection = new DatabankCollection();
        m_pDbaseCollection = new DatabaseCollection(m_pDbankCollection);
        m_pcfi = new CConfigFileInstaller();
        m_pDbankTable = new Hashtable();
        m_pCompoundTable = new Hashtable();
        m_pPropertyTable = new Hashtable();
        m_pEngineCompTable = new Hashtable();
        m_pGatewayCompTable = new Hashtable();
        m_pUniqueDatabases = new ArrayList();
        m_pConsecutiveDbankSlots = new ArrayList();
        m_pDuplicateCompTable = new Hashtable();
        m_pGatewayPropTable = new Hashtable();
        compCount = -1;
        m_bDatabankTab = true;
        isHYSIDXPresent = 0;
        isEDLIDXPresent = 0;
    }

    public static ApedGUIDataFunctions Instance()
    {
        if (m_pApedGuiDataFunctions == null)
        {
            m_pApedGuiDataFunctions = new ApedGUIDataFunctions();
        }

        return m_pApedGuiDataFunctions;
    }

    /// <summary>
    /// Converts pString to ANSI bytes, copies them with the terminator into pBuffer of
    /// nBufferLength bytes, and frees the temporary copy on each path that allocated one. It
    /// returns false for a null or empty string, when the text plus terminator does not fit, and
    /// when the copied text begins with a space.
    /// </summary>
    public static unsafe bool CopyStringToCharBuffer(string pString, sbyte* pBuffer, int nBufferLength)
    {
        IntPtr ansiCopy = Marshal.StringToHGlobalAnsi(pString);

        sbyte* thePtr = (sbyte*)ansiCopy.ToPointer();

        // A null pString gives a zero pointer from the marshaller, so nothing was allocated and
        // nothing needs freeing.
        if (thePtr == null)
            return false;

        if (*thePtr == 0)
        {
            Marshal.FreeHGlobal(ansiCopy);
            return false;
        }

        sbyte* lastPtr = thePtr;
        while (*lastPtr != 0)
            lastPtr++;

        // This is the length in ANSI bytes without the terminator; passing countToKeep + 1 lets
        // strncpy_s copy the terminator too.
        int countToKeep = (int)(lastPtr - thePtr);

        // The return code is ignored because on overflow strncpy_s leaves pBuffer empty, which the
        // switch below turns into false. For example, "abc" needs an nBufferLength of at least 4;
        // with 3 the copy stops before 'c' and the buffer is emptied.
        strncpy_s(pBuffer, (uint)nBufferLength, thePtr, (uint)(countToKeep + 1));

        Marshal.FreeHGlobal(ansiCopy);

        // Case 32 is a space as the first byte: the text stays in pBuffer but the result is false.
        switch (*pBuffer)
        {
            case 32:
                return false;
            case 0:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Scans m_pDbankCollection case-insensitively for a databank whose Name matches dbankName and
    /// whose database Alias matches dbaseName; the first match wins. If either pointer is null or
    /// nothing matches, it returns false with ppDbank null.
    /// </summary>
    public unsafe bool GetIDatabankFromDbaseDbank(sbyte* dbaseName, sbyte* dbankName, ref IDatabank ppDbank)
    {
        ppDbank = null;
        if (dbaseName != null && dbankName != null)
        {
            string dbaseNameStr = new string(dbaseName);
            string dbankNameStr = new string(dbankName);
            for (int i = 0; i < m_pDbankCollection.Count; i++)
            {
                IDatabank dbank = m_pDbankCollection[i];
                if (dbank.Name.ToLowerInvariant().CompareTo(dbankNameStr.ToLowerInvariant()) == 0
                    && dbank.Database.Alias.ToLowerInvariant().CompareTo(dbaseNameStr.ToLowerInvariant()) == 0)
                {
                    ppDbank = dbank;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A moniker is the form GetMonikerForDbank builds: the alias and the databank name joined by
    /// one space. The split needs exactly two parts, so "A B" resolves, while "A", "A  B" with two
    /// spaces, or a name containing a space all fail.
    /// </summary>
    public unsafe bool FindDbankByMoniker(sbyte* DbankMoniker, ref IDatabank ppDbank)
    {
        IDatabankCollection dbanks = null;
        ppDbank = null;
        string dbankMoniker = new string(DbankMoniker);
        String[] asSplitMoniker = dbankMoniker.Split(new char[] { ' ' });
        if (asSplitMoniker.Length != 2)
            return false;

        if (m_pDbaseCollection != null)
        {
            IDatabase dbase = m_pDbaseCollection[asSplitMoniker[0]];
            if (dbase != null)
            {
                dbanks = null;
                dbase.EnumerateDatabanks(ref dbanks);
                if (dbanks != null)
                {
                    ppDbank = dbanks[asSplitMoniker[1]];
                }
                // The result is true only when the databank lookup found something; an unknown
                // database falls through to the final false.
                return (ppDbank != null);
            }
        }
        return false;
    }
    public string GetMonikerForDbank(IDatabank pDbank)
    {
        // This is the inverse of FindDbankByMoniker's split, so an alias or name with a space in
        // it produces a moniker that cannot be resolved back.
        return pDbank.Database.Alias + " " + pDbank.Name;
    }

    /// <summary>
    /// Appends to pDbankList without clearing it, so calling this twice on one list duplicates
    /// entries; it always returns true.
    /// </summary>
    public bool GetAllDatabanks(IDatabankCollection pDbankList)
    {
        IDatabankCollection tempDbanks = null;
        int i = 0;
        int j = 0;
        // A non-null pure list, set by SetPureDatabankList, takes the place of the walk over every
        // database.
        if (m_AvailablePureDbanks == null)
        {
            for (i = 0; i < m_pDbaseCollection.Count; ++i)
            {
                IDatabase dBase = m_pDbaseCollection[i];
                tempDbanks = null;
                dBase.EnumerateDatabanks(ref tempDbanks);

                if (tempDbanks != null)
                {
                    for (j = 0; j < tempDbanks.Count; ++j)
                    {
                        IDatabank dBank = tempDbanks[j];
                        pDbankList.Add(dBank);
                    }
                }
            }
        }
        else
        {
            for (j = 0; j < m_AvailablePureDbanks.Count; ++j)
            {
                IDatabank dBank = m_AvailablePureDbanks[j];
                pDbankList.Add(dBank);
            }
        }

        return true;
    }

    /// <summary>
    /// Resolves a null-terminated array of native "dbase" or "dbase.dbank" strings to databanks,
    /// then groups them into a Hashtable keyed by IDatabase, with an ArrayList of that database's
    /// databanks as the value. Hashtable enumeration order is not defined, so only the order inside
    /// each list follows the input. It always returns true, with an empty table when the array is
    /// null or nothing resolves.
    /// </summary>
    public unsafe bool GetDatabaseAndDatabanks(sbyte** dbaseDbankNames, ref ICollection dbaseDbankSortedList)
    {
        ArrayList dbaseDbankArray = new ArrayList();
        List<IDatabase> databaseList = new List<IDatabase>();
        Hashtable dbase_dbankTable = new Hashtable();
        ArrayList dbankList;


        if (dbaseDbankNames != null)
        {
            sbyte** namePtr = dbaseDbankNames;
            // The array ends at its first null pointer; entries that name an unknown database or
            // databank are skipped.
            while (*namePtr != null)
            {
                string dbaseDbankName = new string(*namePtr);

                // With two or more dots the else branch uses only the first two parts, so "A.B.C"
                // looks up databank B of database A.
                String[] dbaseDbankNamesArray = dbaseDbankName.Split(new char[] { '.' });
                IDatabankCollection dbanks = null;
                if (dbaseDbankNamesArray.Length == 1)
                {
                    // Only Dbase name given.
                    if (m_pDbaseCollection != null)
                    {
                        IDatabase dbase = m_pDbaseCollection[dbaseDbankNamesArray[0]];
                        if (dbase != null)
                        {
                            dbanks = null;
                            dbase.EnumerateDatabanks(ref dbanks);
                            // Every databank of the database goes through the grouping loop
                            // below, like the ones named one by one.
                            for (int i = 0; i < dbanks.Count; ++i)
                            {
                                dbaseDbankArray.Add(dbanks[i]);
                            }
                        }
                    }
                }
                else
                {
                    // Both Dbase name and DBank name given.
                    if (m_pDbaseCollection != null)
                    {
                        IDatabase dbase = m_pDbaseCollection[dbaseDbankNamesArray[0]];
                        if (dbase != null)
                        {
                            dbanks = null;
                            dbase.EnumerateDatabanks(ref dbanks);
                            if (dbanks != null)
                            {
                                IDatabank dbank = dbanks[dbaseDbankNamesArray[1]];

                                if (dbank != null)
                                {
                                    dbaseDbankArray.Add(dbank);
                                }
                            }
                        }
                    }

                }

                namePtr++;
            }
        }

        // databaseList records which databases already have an entry, so each database gets one
        // list. A databank named twice, or named both directly and through its database (as with
        // "A" and "A.B"), is added twice.
        int size = dbaseDbankArray.Count;
        for (int i = 0; i < size; ++i)
        {
            IDatabank dbank = (IDatabank)dbaseDbankArray[i];
            IDatabase database = dbank.Database;
            if (!databaseList.Contains(database))
            {
                databaseList.Add(database);
                dbankList = new ArrayList();
                dbankList.Add(dbank);
                dbase_dbankTable.Add(database, dbankList);
            }
            else
            {
                ((ArrayList)dbase_dbankTable[database]).Add(dbank);
            }
        }

        dbaseDbankSortedList = dbase_dbankTable;
        return dbase_dbankTable != null;
    }

    public Hashtable GetCompoundHashtable()
    {
        return m_pCompoundTable;
    }

    public Hashtable GetPropertyHashtable()
    {
        return m_pPropertyTable;
    }

    public Hashtable GetDbankHashtable()
    {
        return m_pDbankTable;
    }

    public Hashtable GetEngineCompTable()
    {
        return m_pEngineCompTable;
    }

    public Hashtable GetGatewayCompTable()
    {
        return m_pGatewayCompTable;
    }

    public Hashtable GetGatewayPropTable()
    {
        return m_pGatewayPropTable;
    }

    public ArrayList GetUniqueDatabases()
    {
        return m_pUniqueDatabases;
    }

    public ArrayList GetConsecutiveDbankSlots()
    {
        return m_pConsecutiveDbankSlots;
    }

    public Hashtable GetDuplicateCompTable()
    {
        return m_pDuplicateCompTable;
    }

    public int GetCompCount()
    {
        return compCount;
    }

    public void SetCompCount(int count)
    {
        compCount = count;
    }

    public void GetExceptionResults()
    {
        m_pDbaseCollection.GetExceptionResults();
    }

    public void CreateConfigFileWithLocalDB()
    {
        m_pcfi.CreateConfigurationFile();
    }
    /// <summary>
    /// ApedFindDialogWrapper's constructor reads this flag, so it must be set before the wrapper is
    /// created to take effect.
    /// </summary>
    public void SetDatabankFlag(bool bTab)
    {
        m_bDatabankTab = bTab;
    }

    public bool GetDatabankTabFlag()
    {
        return m_bDatabankTab;
    }

    /// <summary>
    /// Replaces any earlier pure list with a new collection built from numOfDB monikers in
    /// pureDatabankList. Each moniker must be in the "alias name" form FindDbankByMoniker accepts,
    /// and any that do not resolve are dropped silently. With numOfDB of 0 the list is empty but
    /// non-null, so GetAllDatabanks then returns no databanks.
    /// </summary>
    public unsafe void SetPureDatabankList(sbyte** pureDatabankList, int numOfDB)
    {
        m_AvailablePureDbanks = new DatabankCollection();
        IDatabank db = null;
        for (int i = 0; i < numOfDB; ++i)
        {

            db = null;
            bool ret = FindDbankByMoniker(pureDatabankList[i], ref db);
            if (ret)
                m_AvailablePureDbanks.Add(db);

        }
    }

    /// <summary>
    /// Copies the description of a database ("dbase") or a databank ("dbase.dbank") into a native
    /// buffer of valueBufSize bytes. It returns false on null or non-positive arguments, on an
    /// unknown name, on more than one dot, or when the description does not fit.
    /// </summary>
    public unsafe bool GetDescriptionStr(sbyte* dbaseDOTdbankName, sbyte* value, int valueBufSize)
    {
        sbyte* thePtr;
        String[] dbaseDbankNamesArray;
        sbyte* lastPtr;
        string str;
        if (dbaseDOTdbankName == null)
        {
            return false;
        }
        if (value == null)
        {
            return false;
        }
        if (valueBufSize <= 0)
        {
            return false;
        }
        string dbaseDbankName = new string(dbaseDOTdbankName);
        dbaseDbankNamesArray = dbaseDbankName.Split(new char[] { '.' });

        IDatabankCollection dbanks = null;
        str = null;
        if (dbaseDbankNamesArray.Length == 1)
        {
            if (m_pDbaseCollection != null)
            {
                IDatabase database = m_pDbaseCollection[dbaseDbankNamesArray[0]];
                if (database != null)
                {
                    str = database.Description;
                }
            }
        }
        if (dbaseDbankNamesArray.Length == 2)
        {
            if (m_pDbaseCollection != null)
            {
                IDatabase database = m_pDbaseCollection[dbaseDbankNamesArray[0]];
                if (database != null)
                {
                    dbanks = null;
                    database.EnumerateDatabanks(ref dbanks);
                    if (dbanks != null)
                    {
                        IDatabank dbank = dbanks[dbaseDbankNamesArray[1]];
                        if (dbank != null)
                        {
                            str = dbank.Description;
                        }
                    }
                }
            }

        }
        // An unknown database or databank leaves str null, and the else branch empties the buffer
        // before returning false.
        if (str != null)
        {
            // The description is converted to ANSI bytes, so valueBufSize is measured in those
            // bytes; "abc" needs at least 4.
            IntPtr ansiCopy = Marshal.StringToHGlobalAnsi(str);
            thePtr = (sbyte*)ansiCopy.ToPointer();

            lastPtr = thePtr;
            // An empty description gives a length of 0, so only the terminator is copied and the
            // method returns true with an empty buffer.
            if (*thePtr != '\0')
                while (*lastPtr != '\0')
                    lastPtr++;

            int countToKeep = (int)(lastPtr - thePtr);

            // An oversize description leaves an empty buffer and returns false.
            int error = strncpy_s(value, (uint)valueBufSize, thePtr, (uint)(countToKeep + 1));
            Marshal.FreeHGlobal(ansiCopy);

            return error == 0;
        }
        else
        {
            *value = 0;
            return false;
        }

    }

    public void SetHYSIDXPresent(int val)
    {
        isHYSIDXPresent = val;
    }

    public bool GetHYSIDXPresent()
    {
        return (isHYSIDXPresent != 0);
    }

    public void SetEDLIDXPresent(int val)
    {
        isEDLIDXPresent = val;
    }

    public bool GetEDLIDXPresent()
    {
        return (isEDLIDXPresent != 0);
    }

    /// <summary>
    /// Copies at most count bytes of src into dest, stopping at src's terminator, and terminates
    /// dest whenever dest is non-null and destSize is positive. It returns 0 on success and a
    /// nonzero code otherwise: one code for a null dest, a zero destSize or a null src, and another
    /// when the text does not fit, in which case dest is emptied rather than truncated.
    /// </summary>
    private static unsafe int strncpy_s(sbyte* dest, uint destSize, sbyte* src, uint count)
    {
        if (dest == null || destSize == 0)
            return 22;
        if (src == null)
        {
            *dest = 0;
            return 22;
        }
        uint i = 0;
        while (i < count && src[i] != 0)
        {
            // i + 1 must stay below destSize to leave room for the terminator. With destSize 4,
            // bytes 0 to 2 fit, and a fourth byte such as the 'd' of "abcd" triggers the overflow
            // return.
            if (i + 1 >= destSize)
            {
                *dest = 0;
                return 34;
            }
            dest[i] = src[i];
            i++;
        }
        // The loop keeps i below destSize, so this index is always in range.
        dest[i] = 0;
        return 0;
    }

}

/// <summary>
/// Holds the five collections given to the constructor by reference and returns each one unchanged,
/// along with a counter that starts at 0 and changes only through SetCurrentCounter.
/// </summary>
public class BinaryPropertyValueObjects
{
    int counter;
    private Hashtable workingPairArr;
    private Hashtable propArr;
    private Hashtable myDbankPosHT;
    private Hashtable DBaseDBankHT;
    private ArrayList allPropValuesFromAllDatabases;

    public BinaryPropertyValueObjects(Hashtable workingPairArr, Hashtable propArr,
        Hashtable dbankPosHT, Hashtable DBaseDBankHT, ArrayList allPropValuesFromAllDatabases)
    {
        this.workingPairArr = workingPairArr;
        this.propArr = propArr;
        this.myDbankPosHT = dbankPosHT;
        this.DBaseDBankHT = DBaseDBankHT;
        this.allPropValuesFromAllDatabases = allPropValuesFromAllDatabases;
        this.counter = 0;
    }

    public Hashtable GetCompoundsSortedList()
    {
        return this.workingPairArr;
    }

    public Hashtable GetPropertiesSortedList()
    {
        return this.propArr;
    }

    public Hashtable GetDbankPositionHashtable()
    {
        return this.myDbankPosHT;
    }

    public Hashtable GetDatabaseDatabankHashtable()
    {
        return this.DBaseDBankHT;
    }

    public ArrayList GetPropertyValueObjectList()
    {
        return this.allPropValuesFromAllDatabases;
    }

    public int GetCurrentCounter()
    {
        return this.counter;
    }

    public void SetCurrentCounter(int count)
    {
        this.counter = count;
    }
}
/// <summary>
/// Launcher for the reference-data tab that returns the compound names, the NIST property lists and
/// the window identifiers it holds: the names and lists are taken from ApedNISTDataFunctions when it
/// is made.
/// </summary>
public class ApedNISTTabWrapper: INISTDataLauncher
{

    /// <summary>
    /// The caller supplies this count separately from the two names read from
    /// ApedNISTDataFunctions.
    /// </summary>
    private int m_nComp;
    private ArrayList m_NISTPropList;
    private ArrayList m_NISTMixPropList;
    private string m_compName;
    private string m_compName2;
    private string m_className;
    private string m_windowName;
    private string m_className2;
    private string m_windowName2;
    private string m_className3;
    private string m_windowName3;
    private string m_className4;
    private string m_windowName4;

    public ApedNISTTabWrapper(int nComp, string className, string windowName, string className2,
        string windowName2, string className3, string windowName3, string className4, string windowName4)
    {
        // The names and lists are read once here, and the getters below return these stored values
        // and objects rather than asking ApedNISTDataFunctions again.
        ApedNISTDataFunctions nist = ApedNISTDataFunctions.Instance();
        m_nComp = nComp;
        m_compName = nist.GetCompoundName();
        m_compName2 = nist.GetCompoundName2();
        m_NISTPropList = nist.GetNISTPropList();
        m_NISTMixPropList = nist.GetNISTMixPropList();
        m_className = className;
        m_windowName = windowName;
        m_className2 = className2;
        m_windowName2 = windowName2;
        m_className3 = className3;
        m_windowName3 = windowName3;
        m_className4 = className4;
        m_windowName4 = windowName4;
    }

    public virtual string GetCompoundName()
    {
        return m_compName;
    }
    public virtual string GetCompoundName2()
    {
        return m_compName2;
    }

    public virtual int GetNumberOfCompound()
    {
        return m_nComp;
    }

    public virtual void GetNISTPropList(ref ArrayList NISTPropList)
    {
        // This assigns the stored list itself, not a copy, so the caller and this wrapper share
        // one ArrayList.
        NISTPropList = m_NISTPropList;
    }

    public virtual void GetNISTMixPropList(ref ArrayList NISTMixPropList)
    {
        NISTMixPropList = m_NISTMixPropList;
    }

    public virtual string GetClassName()
    {
        return m_className;
    }

    public virtual string GetWindowName()
    {
        return m_windowName;
    }

    public virtual string GetClassName2()
    {
        return m_className2;
    }

    public virtual string GetWindowName2()
    {
        return m_windowName2;
    }

    public virtual string GetClassName3()
    {
        return m_className3;
    }

    public virtual string GetWindowName3()
    {
        return m_windowName3;
    }

    public virtual string GetClassName4()
    {
        return m_className4;
    }

    public virtual string GetWindowName4()
    {
        return m_windowName4;
    }

    /// <summary>
    /// Resize notifications are ignored by this launcher, as they are in ApedFindDialogWrapper.
    /// </summary>
    public virtual void ApedTEDResultFormResize(double x, double y)
    {
    }

}
