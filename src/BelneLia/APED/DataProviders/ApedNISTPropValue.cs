/*
 * Holds one pure-component data set exactly as AddPropertyValue received it, as read-only
 * properties that only the constructor sets. The arguments come in groups, each count directly
 * before its lists: PropNum before PropValues, ExpNum before six experimental lists, EvalNum
 * before six evaluated lists and CalcNum before three calculated lists. ElemUnit and the two Dip
 * strings follow. Lists are kept by reference, so their contents stay changeable through any
 * holder.
 */
using System.Collections;

namespace BelneLia.APED.DataProviders
{
    /// <summary>
    /// Keeps the values that AddPropertyValue hands it; a list is null where its native array was.
    /// </summary>
    public class ApedNISTPropValue : IApedNISTPropValue
    {
        /// <summary>
        /// Nothing is validated or copied: a count is stored even if it disagrees with its list,
        /// and a null list stays null. In the tests, adding TC with the two values 647.0 and 648.0
        /// gives PropName "TC" and PropValues {647.0, 648.0}.
        /// </summary>
        public ApedNISTPropValue(string propName, string modelName, string desProp, string desPara,
                                 int propVariables, string var1Name, string var2Name,
                                 string propUnit, int propNum, ArrayList propValues,
                                 double propUncertainty, int expNum, ArrayList expValues,
                                 ArrayList expValues1, ArrayList expValues2,
                                 ArrayList expUncertainty, ArrayList expStatus,
                                 ArrayList expCitation, int evalNum, ArrayList evalValues,
                                 ArrayList evalValues1, ArrayList evalValues2,
                                 ArrayList evalUncertainty, ArrayList evalStatus,
                                 ArrayList evalCitation, int calcNum, ArrayList calcValues,
                                 ArrayList calcValues1, ArrayList calcValues2, ArrayList elemUnit,
                                 string DipFamily, string DipSubgrp)
        {
            this.PropName = propName;
            this.ModelName = modelName;
            this.DesProp = desProp;
            this.DesPara = desPara;
            this.PropVariables = propVariables;
            this.Var1Name = var1Name;
            this.Var2Name = var2Name;
            this.PropUnit = propUnit;
            this.PropNum = propNum;
            // PropValues[0] is the value the example program prints after adding a single boiling
            // point.
            this.PropValues = propValues;
            this.PropUncertainty = propUncertainty;
            // The example and the tests pass 0 with null lists for the experimental, evaluated and
            // calculated groups alike, so those properties hold 0 and null there.
            this.ExpNum = expNum;
            this.ExpValues = expValues;
            this.ExpValues1 = expValues1;
            this.ExpValues2 = expValues2;
            this.ExpUncertainty = expUncertainty;
            this.ExpStatus = expStatus;
            this.ExpCitation = expCitation;
            this.EvalNum = evalNum;
            this.EvalValues = evalValues;
            this.EvalValues1 = evalValues1;
            this.EvalValues2 = evalValues2;
            this.EvalUncertainty = evalUncertainty;
            this.EvalStatus = evalStatus;
            this.EvalCitation = evalCitation;
            this.CalcNum = calcNum;
            this.CalcValues = calcValues;
            this.CalcValues1 = calcValues1;
            this.CalcValues2 = calcValues2;
            this.ElemUnit = elemUnit;
            // Stored as given; every caller shown passes empty strings.
            this.DipFamily = DipFamily;
            this.DipSubgrp = DipSubgrp;
        }

        public string PropName { get; }
        public string ModelName { get; }
        public string DesProp { get; }
        public string DesPara { get; }
        public int PropVariables { get; }
        public string Var1Name { get; }
        public string Var2Name { get; }
        public string PropUnit { get; }
        public int PropNum { get; }
        public ArrayList PropValues { get; }
        public double PropUncertainty { get; }
        public int ExpNum { get; }
        public ArrayList ExpValues { get; }
        public ArrayList ExpValues1 { get; }
        public ArrayList ExpValues2 { get; }
        public ArrayList ExpUncertainty { get; }
        public ArrayList ExpStatus { get; }
        public ArrayList ExpCitation { get; }
        public int EvalNum { get; }
        public ArrayList EvalValues { get; }
        public ArrayList EvalValues1 { get; }
        public ArrayList EvalValues2 { get; }
        public ArrayList EvalUncertainty { get; }
        public ArrayList EvalStatus { get; }
        public ArrayList EvalCitation { get; }
        public int CalcNum { get; }
        public ArrayList CalcValues { get; }
        public ArrayList CalcValues1 { get; }
        public ArrayList CalcValues2 { get; }
        public ArrayList ElemUnit { get; }
        public string DipFamily { get; }
        public string DipSubgrp { get; }
    }
}
