/*
 * Collects NIST compound data handed over from native code as raw pointers, and sends results back
 * to a compound dialog box. Instance() returns one shared object that holds the current compound
 * name or names and two value lists. SetCompoundName and SetMixCompoundName each clear their own
 * list first. AddPropertyValue and AddMixPropertyValue then copy each native array into an
 * ArrayList, wrap the lists in a value object and append it, and GetNISTPropList and
 * GetNISTMixPropList hand out the stored lists. The Push methods convert native arrays the same
 * way and forward them to the dialog registered through SetDBox, doing nothing while none is set.
 */
using System.Collections;
using System.Windows.Forms;
using BelneLia.APED.Controls;
using System.Runtime.InteropServices;
using BelneLia.APED.DataProviders;

namespace BelneLia.APED.Integration
{
    public class ApedNISTDataFunctions
    {
        /// <summary>
        /// Created on the first Instance() call; every caller after that shares the lists, names
        /// and dialog held below.
        /// </summary>
        private static ApedNISTDataFunctions m_pApedNISTDataFunctions;
        /// <summary>
        /// Filled only by AddPropertyValue and emptied only by SetCompoundName, so it holds the
        /// entries added since the last compound name was set.
        /// </summary>
        private ArrayList m_pPropList;       // Pure-Component Property value list
        private ArrayList m_pMixPropList;    // Mixture Property value list
        /// <summary>
        /// Written by both SetCompoundName and SetMixCompoundName, so after a mixture call it holds
        /// the first compound of the pair.
        /// </summary>
        private string m_pCompName;          // NIST Compound name or CAS#
        /// <summary>
        /// Set only by SetMixCompoundName; SetCompoundName leaves the previous second name in
        /// place.
        /// </summary>
        private string m_pCompName2;
        /// <summary>
        /// Target of every Push method and of ForceCloseTDEDialog; while it is null those calls
        /// convert their arguments and then drop them.
        /// </summary>
        private IDbankCompoundDialogBox m_pDBox;
        
        
        /// <summary>
        /// Private by default, so Instance() is the only way to obtain an object; the two lists
        /// made here are never replaced, which lets later code use them without re-creating them.
        /// </summary>
        ApedNISTDataFunctions()
        {
            // Create Pure-Component Property and Mixture Property value list
            m_pPropList = new ArrayList();
            m_pMixPropList = new ArrayList();
        }

        /// <summary>
        /// The first call creates the object and every later call returns that same object, with
        /// whatever names, lists and dialog it already holds.
        /// </summary>
        public static ApedNISTDataFunctions Instance()
        {
	        if (m_pApedNISTDataFunctions == null)
	        {
		        m_pApedNISTDataFunctions = new ApedNISTDataFunctions();
	        }
	        return m_pApedNISTDataFunctions;		
        }

        /*
        * This function sets NIST database compound name or CAS number
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetCompoundName(sbyte* compName)
        {
            // A null pointer leaves the stored name and the list unchanged and reports failure to
            // the native caller.
            if( compName == null )
            {
                return false;
            }

	        // Drops pure-component entries from the previous compound, so entries added afterwards
	        // belong only to the new name; the mixture list is left alone.
	        if( m_pPropList != null && m_pPropList.Count > 0 )
	        {
                m_pPropList.Clear();
	        }
        	
	        // Copies the null-terminated native bytes into a managed string, so the caller can
	        // release its buffer once this returns.
	        m_pCompName = new string(compName);

	        return true;      
        }

        /*
        * This function sets NIST database compound name1 or CAS1 number
        * and compound name2 or CAS2 number
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetMixCompoundName(sbyte* compName, sbyte* compName2)
        {
            // Both names are required; if either pointer is null, neither stored name nor the
            // mixture list changes.
            if( compName == null || compName2 == null )
            {
                return false;
            }

            // Clears only the mixture entries; pure-component entries added earlier stay in their
            // list.
            if( m_pMixPropList != null && m_pMixPropList.Count > 0 )
            {
                m_pMixPropList.Clear();
            }

            // Also replaces the pure-component name, since both kinds of call share this field.
            m_pCompName = new string(compName);
            m_pCompName2 = new string(compName2);
            return true;
        }
        
	    /* This function sets NIST database pure-component property value
	    * to the m_pPropList, included Datayear, DataRange, property values
	    * property uncertanity, experimental design, reevaluated data and
	    * calculated property value
	    */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AddPropertyValue(sbyte* propName, sbyte* modelName, sbyte* desProp,
                                    sbyte* desPara, int propVariables, sbyte* var1Name,
                                    sbyte* var2Name, sbyte* propUnit, int propNum, double* propValues,
                                    double propUncertainty, int expNum, double* expValues, double* expValues1,
                                    double* expValues2, double* expUncertainty, int* expStatus,
                                    sbyte** expCitation, int evalNum, double* evalValues, double* evalValues1,
                                    double* evalValues2, double* evalUncertainty, int* evalStatus,
                                    sbyte** evalCitation, int calcNum, double* calcValues,
                                    double* calcValues1, double* calcValues2, sbyte** elemUnit,
                                    sbyte* DipFamily, sbyte* DipSubgrp)
        {
            int i;
            // Nothing is stored unless a name, at least one variable and at least one value are
            // given. For example, propNum 0 returns false and leaves the list untouched. The other
            // string pointers are converted without a null check.
            if (propName != null && propVariables > 0 && propNum > 0 && propValues != null)
	        {
		        // Each text argument is copied into a managed string before any list is built, so
		        // no native buffer is needed after the call.
		        string propName1 = new string(propName);
                string modelName1 = new string(modelName);
                string desProp1 = new string(desProp);
                string desPara1 = new string(desPara);
                string var1Name1 = new string(var1Name);
                string var2Name1 = new string(var2Name);
                string propUnit1 = new string(propUnit);
                string DipFamily1 = new string(DipFamily);
                string DipSubgrp1 = new string(DipSubgrp);
		        ArrayList propValueList = new ArrayList(); 
		        // Reads exactly propNum doubles, so propValues must hold at least that many.
		        for(i = 0; i < propNum; i++)
		        {
			        propValueList.Add(propValues[i]);
		        }
                ArrayList propElemUnitList = null;
                // Per-element units are kept only when there is more than one value and the array
                // is given. A single-value property gets a null unit list, leaving propUnit as its
                // only unit.
                if (propNum > 1 && elemUnit != null)
                {
                    propElemUnitList = new ArrayList();
                    for (i = 0; i < propNum; i++)
                    {
                        propElemUnitList.Add(new string(elemUnit[i]));
                    }	
                }
                // Each experimental series stays null when its pointer is null or expNum is not
                // positive, so the value object gets null rather than an empty list. Every array
                // that is given must hold expNum entries.
                ArrayList expValueList = null, expValueList1 = null, expValueList2 = null;
                ArrayList expUncertList = null,  expStatList = null, expCitList = null;
                if (expNum > 0)
                {
                    if (expValues != null)
                    {
                        expValueList = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expValueList.Add(expValues[i]); 
                        }
                    }

                    if (expValues1 != null)
                    {
                        expValueList1 = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expValueList1.Add(expValues1[i]); 
                        }
                    }

                    if (expValues2 != null)
                    {
                        expValueList2 = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expValueList2.Add(expValues2[i]); 
                        }
                    }

                    if (expUncertainty != null)
                    {
                        expUncertList = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expUncertList.Add(expUncertainty[i]);
                        }
                    }

                    // Status codes are boxed as int, while the other series are boxed as double.
                    if (expStatus != null)
                    {
                        expStatList = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expStatList.Add(expStatus[i]);
                        }
                    }

                    // Each citation entry is a separate native string and is converted one by one.
                    if (expCitation != null)
                    {
                        expCitList = new ArrayList();
                        for (i = 0; i < expNum; i++)
                        {
                            expCitList.Add(new string(expCitation[i]));
                        }
                    }
                }
                // Reevaluated data follow the same rules, with evalNum as the shared length of all
                // six series.
                ArrayList evalValueList = null, evalValueList1 = null, evalValueList2 = null;
                ArrayList evalUncertList = null, evalStatList = null, evalCitList = null;
                if (evalNum > 0)
                {
                    if (evalValues != null)
                    {
                        evalValueList = new ArrayList();
                        for (i = 0; i < evalNum; i++)
                        {
                            evalValueList.Add(evalValues[i]);
                        }
                    }

                    if (evalValues1 != null)
                    {
                        evalValueList1 = new ArrayList();
                        for (i = 0; i < evalNum; i++)
                        {
                            evalValueList1.Add(evalValues1[i]);
                        }
                    }

                    if (evalValues2 != null)
                    {
                        evalValueList2 = new ArrayList();
                        for (i = 0; i < evalNum; i++)
                        {
                            evalValueList2.Add(evalValues2[i]);
                        }
                    }

                    if (evalUncertainty != null)
                    {
                        evalUncertList = new ArrayList();
                        for ( i = 0; i < evalNum; i++)
                        {
                            evalUncertList.Add(evalUncertainty[i]);
                        }
                    }

                    if (evalStatus != null)
                    {
                        evalStatList = new ArrayList();
                        for (i = 0; i < evalNum; i++)
                        {
                            evalStatList.Add(evalStatus[i]);
                        }
                    }


                    if (evalCitation != null)
                    {
                        evalCitList = new ArrayList();
                        for (i = 0; i < evalNum; i++)
                        {
                            evalCitList.Add(new string(evalCitation[i]));
                        }
                    }
                }
                // Calculated data have only three value series, with no uncertainty, status or
                // citation, each of length calcNum.
                ArrayList calcValueList = null, calcValueList1 = null, calcValueList2 = null;
                if (calcNum > 0)
                {
                    if (calcValues != null)
                    {
                        calcValueList = new ArrayList();
                        for (i = 0; i < calcNum; i++)
                        {
                            calcValueList.Add(calcValues[i]);
                        }
                    }

                    if (calcValues1 != null)
                    {
                        calcValueList1 = new ArrayList();
                        for (i = 0; i < calcNum; i++)
                        {
                            calcValueList1.Add(calcValues1[i]);
                        }
                    }

                    if (calcValues2 != null)
                    {
                        calcValueList2 = new ArrayList();
                        for (i = 0; i < calcNum; i++)
                        {
                            calcValueList2.Add(calcValues2[i]);
                        }
                    }
                }

		        // The counts are passed alongside the lists. A consumer can therefore receive
		        // expNum 3 with a null list when that pointer was null.
		        IApedNISTPropValue pPropVal = new ApedNISTPropValue(propName1, modelName1,
								        desProp1, desPara1, propVariables, var1Name1,
								        var2Name1,propUnit1, propNum, propValueList,
								        propUncertainty, expNum, expValueList, expValueList1,
                                        expValueList2, expUncertList, expStatList,
								        expCitList, evalNum, evalValueList, evalValueList1,
                                        evalValueList2, evalUncertList, evalStatList, evalCitList,
								        calcNum, calcValueList, calcValueList1, calcValueList2,
								        propElemUnitList, DipFamily1,DipSubgrp1);
		        if (pPropVal != null)
		        {
			        // Each call appends, so adding the same property twice gives two entries until
			        // SetCompoundName clears the list.
			        m_pPropList.Add(pPropVal);
			        return true;
		        }
		        else
		        {
			        return false;
		        }
	        }	

	        // Reached when the guard fails, that is, when the name or the first value array is
	        // missing or a count is not positive.
	        return false;	
        }

	    /* This function sets NIST mixture property values to the property NIST PropertyValue 
	    * list (m_pMixPropList), included property values, experimental design, 
	    * Datayear and DataRange, etc
	    */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AddMixPropertyValue(sbyte* desProp, sbyte* PropNameIdx, sbyte* PhaseVarIdx,
								    sbyte* authorIdx, int expNumMix, double* expValues, double* expX1,
								    double* expTemp, double* expPres, double* expUncer, double* unc_x1,
								    double* unc_T, double* unc_P, int* expAcc, int nVar,
								    sbyte* TheCitation, sbyte* propUnit, sbyte* Datayear,
								    sbyte* DataTrange, sbyte* DataPrange, sbyte* desPropShort,
								    [MarshalAs(UnmanagedType.U1)] bool IsFromDataSetForm)
        {
	        // Unlike AddPropertyValue, there is no guard: every string pointer is converted
	        // without a check, and the entry is stored even when expNumMix is zero.
	        int j;

            string desProp1 = new string(desProp);
            string desPropShort1 = new string(desPropShort);
            string PropNameIdx1 = new string(PropNameIdx);
            string PhaseVarIdx1 = new string(PhaseVarIdx);
            string authorIdx1 = new string(authorIdx);
            string TheCitation1 = new string(TheCitation);
            string propUnit1 = new string(propUnit);
            string Datayear1 = new string(Datayear);
            string DataTrange1 = new string(DataTrange);
            string DataPrange1 = new string(DataPrange);

	        // Nine series share the length expNumMix; each stays null when its pointer is null or
	        // the count is not positive.
	        ArrayList expValueList = null, expX1List = null, expTList = null;
	        ArrayList expPList = null, expUncerList = null, unc_x1List = null;
	        ArrayList unc_TList = null, unc_PList = null,expAccList = null;
	        if (expNumMix > 0)
	        {
		        if (expValues != null)
		        {
			        expValueList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expValueList.Add(expValues[j]);
			        }
		        }

		        if (expX1 != null)
		        {
			        expX1List = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expX1List.Add(expX1[j]);
			        }
		        }

		        if (expTemp != null)
		        {
			        expTList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expTList.Add(expTemp[j]);
			        }
		        }

		        if (expPres != null)
		        {
			        expPList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expPList.Add(expPres[j]);
			        }
		        }

		        if (expUncer != null)
		        {
			        expUncerList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expUncerList.Add(expUncer[j]);
			        }
		        }
	    	
		        if (unc_x1 != null)
		        {
			        unc_x1List = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        unc_x1List.Add(unc_x1[j]);
			        }
		        }

		        if (unc_T != null)
		        {
			        unc_TList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        unc_TList.Add(unc_T[j]);
			        }
		        }

		        if (unc_P != null)
		        {
			        unc_PList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        unc_PList.Add(unc_P[j]);
			        }
		        }

		        // Accuracy flags are boxed as int, while the other series are boxed as double.
		        if (expAcc != null)
		        {
			        expAccList = new ArrayList();
			        for(j = 0; j < expNumMix; j++)
			        {
				        expAccList.Add(expAcc[j]);
			        }
		        } 
	        }
	      
	        // nVar and IsFromDataSetForm are passed through unchanged; this method does not read
	        // them.
	        IApedNISTMixPropValue pPropMixVal = new ApedNISTMixPropValue(desProp1, PropNameIdx1,
								PhaseVarIdx1, authorIdx1, expNumMix, expValueList, expX1List,
								expTList, expPList, expUncerList, unc_x1List, unc_TList, unc_PList,
								expAccList, nVar, TheCitation1, propUnit1, Datayear1, DataTrange1,
								DataPrange1, desPropShort1, IsFromDataSetForm);
	        if (pPropMixVal != null)
	        {
		        // Appended to the mixture list, which only SetMixCompoundName clears.
		        m_pMixPropList.Add(pPropMixVal);
		        return true;
	        }
	        else
	        {
		        return false;
	        }
        }

        // get all the NIST data from m_pPropList(value of pure-component property)
        // and m_pMixPropList(value of mixture property)  for saving into database with DPP
        public ArrayList GetNISTPropList()
        {
            // Returns the stored list itself, so changes made by the caller change the stored
            // data, and a later SetCompoundName empties the list the caller holds.
            return m_pPropList;
        }

        /// <summary>
        /// Returns the stored mixture list itself; a later SetMixCompoundName empties it.
        /// </summary>
        public ArrayList GetNISTMixPropList()
        {
            return m_pMixPropList;
        }

        //returns NIST compound name
        public string GetCompoundName()
        {
            return m_pCompName;
        }

        //returns NIST compound name 2
        public string GetCompoundName2()
        {
            return m_pCompName2;
        }

        // set the compoundDialogBox
        public void SetDBox(IDbankCompoundDialogBox pDBox)
        {
            // Replaces any earlier dialog; passing null stops all later pushes from reaching a
            // dialog.
            m_pDBox = pDBox;
        }

        // return the compoundDialogBox
        public IDbankCompoundDialogBox GetDBox()
        {
            return m_pDBox;
        }

        // push the desPara Citation to the grid of reevaluated data
        public unsafe void PushParaCitation(sbyte* desPara, sbyte* citationIndex, sbyte* citation)
        {
            // push the desPara Citation to the grid of reevaluated data
	        string Para = new string(desPara);
	        // All three strings are converted before the dialog check, so this work happens even
	        // when no dialog is set.
	        string strCitationIndex = new string(citationIndex);
            string strCitation = new string(citation);

            // Goes through GetDBox, as every push method does, so the dialog set by SetDBox is the
            // only one that receives data.
            IDbankCompoundDialogBox pDBox = GetDBox();
            if (pDBox != null)
	        {
                pDBox.PushParaCitation(Para, strCitationIndex, strCitation);
	        }
        }

        // push the reevaluated data back to the compoundDialogBox
        public unsafe void PushParaReeval(int TDERevalTpoint, double* reevalx, double* reevaly)
        {
	        int n;
	        ArrayList reevalxList = null, reevalyList = null;
	        // Lists stay null when the count is not positive or a pointer is null, but the count
	        // is still forwarded unchanged.
	        if (TDERevalTpoint > 0)
	        {
		        if (reevalx != null)
		        {
			        reevalxList = new ArrayList();
			        for (n = 0; n < TDERevalTpoint; n++)
			        {
				        reevalxList.Add(reevalx[n]);
			        }
		        }

		        if (reevaly != null)
		        {
			        reevalyList = new ArrayList();
			        for (n = 0; n < TDERevalTpoint; n++)
			        {
				        reevalyList.Add(reevaly[n]);
			        }
		        }
	        }

	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                pDBox.PushParaReeval(TDERevalTpoint, reevalxList, reevalyList);
	        }
        }

        // push the results of simulation of Fitting, i.e., value, x1, temp, pres
        // of description property Fitting and desProp to dbox
        public unsafe void PushParaFitting(int Fitting, sbyte* desProp, int numExpMix, double* CalValue,
                               double* CalX1, double* CalTemp, double* CalPres)
        {
	        int m;
	        string strDesProp = new string(desProp);
	        ArrayList calValueList = null, calX1List = null, calTempList = null, calPresList = null;
	        // A positive numExpMix takes this branch whatever the value of Fitting, copying all
	        // four series with that length.
	        if (numExpMix > 0)
	        {
                if (CalValue != null)
                {
			        calValueList = new ArrayList();
			        for (m = 0; m < numExpMix; m++)
			        {
				        calValueList.Add(CalValue[m]);
			        }
                }

                if (CalX1 != null)
                {
                    calX1List = new ArrayList();
                    for (m = 0; m < numExpMix; m++)
                    {
                        calX1List.Add(CalX1[m]);
                    }
                }

                if (CalTemp != null)
                {
			        calTempList = new ArrayList();
			        for (m = 0; m < numExpMix; m++)
			        {
				        calTempList.Add(CalTemp[m]);
			        }
                }

                if (CalPres != null)
                {
			        calPresList = new ArrayList();
			        for (m = 0; m < numExpMix; m++)
			        {
				        calPresList.Add(CalPres[m]);
			        }
                }
	        }
            // e.g. AZIEOS
            else if( Fitting == 2000 ) // 2000 for AZIEOS
	        {
                // Reached only when numExpMix is not positive. A fixed six calculated values and
                // ten X1 values are read, and the temperature and pressure lists stay null. For
                // example, numExpMix 0 with Fitting 2000 forwards lists of 6 and 10 entries. Any
                // other Fitting with a non-positive count forwards four null lists.
                if (CalValue != null)
                {
			        calValueList = new ArrayList();
			        for (m = 0; m < 6; m++)
			        {
				        calValueList.Add(CalValue[m]);
			        }
                }

			    if (CalX1 != null)
			    {
				    calX1List = new ArrayList();
				    for (m = 0; m < 10; m++)
				    {
					    calX1List.Add(CalX1[m]);
				    }
			    }	
	        }

	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                // numExpMix is forwarded unchanged, so it can be 0 while the Fitting 2000 lists
                // hold 6 and 10 values.
                pDBox.PushParaFitting(Fitting, strDesProp, numExpMix, calValueList, calX1List, calTempList, calPresList);
	        }
        }

        // push the results of simulation of physical properties consistency test back to the grid
        public unsafe void PushPropConsistencyTestBack(sbyte* desProp ,double t0VLEQuality, double* t1Herington,
                                    double* t2VanNess, double* t3Point, double* t4Infinite)
        {
	        int i;
	        string strDesProp = new string(desProp);
	        ArrayList t1hList = null, t2vanNessList = null;
	        ArrayList t3ptList = null, t4infiniteList = null;
	        // Each test result array is read with a fixed length of six, eight, two and seven
	        // values, so the caller must supply at least that many. The first test is passed on as
	        // a single value.
	        if (t1Herington != null)
	        {
		        t1hList = new ArrayList();
		        for (i = 0; i < 6; i++)
		        {
			        t1hList.Add(t1Herington[i]);
		        }
	        }

	        if (t2VanNess != null)
	        {
		        t2vanNessList = new ArrayList();
		        for (i = 0; i < 8; i++)
		        {
			        t2vanNessList.Add(t2VanNess[i]);
		        }
	        }

	        if (t3Point != null)
	        {
		        t3ptList = new ArrayList();
		        for (i = 0; i < 2; i++)
		        {
			        t3ptList.Add(t3Point[i]);
		        }
	        }

	        if (t4Infinite != null)
	        {
		        t4infiniteList = new ArrayList();
		        for (i = 0; i < 7; i++)
		        {
			        t4infiniteList.Add(t4Infinite[i]);
		        }
	        }

	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                pDBox.PushPropConsistencyTestBack(strDesProp, t0VLEQuality, t1hList,
									    t2vanNessList, t3ptList, t4infiniteList);
	        }
        }

        //push the default property back to the grid
        public unsafe void PushPropDRSDefaultPropertyBack(sbyte* DRSDefaultProperty)
        {
            // push the DRSDefaultProperty back to the grid
	        string DefaultProperty = new string(DRSDefaultProperty);

	        // The default property text is forwarded unchanged; when no dialog is set it is simply
	        // dropped.
	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                pDBox.PushPropDRSDefaultPropertyBack(DefaultProperty);
	        }
        }

        // resize the data list of TED in the dialog
        public void ApedTEDResultFormResize(double x, double y)
        {
	        // Both sizes are passed on unchanged; the dialog decides how to apply them.
	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                pDBox.ApedTEDResultFormResize(x, y);
	        }
        }

        // force to close TDE dialog, especially used for Timeout signal
        public void ForceCloseTDEDialog()
        {                       
	        // Does nothing when no dialog is registered. m_pDBox is not cleared here, so later
	        // pushes still go to the same dialog object.
	        IDbankCompoundDialogBox pDBox = GetDBox();
	        if (pDBox != null)
	        {
                pDBox.OnCloseTDEDialog();
	        }
        }
    }
}
