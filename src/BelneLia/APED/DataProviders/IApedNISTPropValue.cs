/*
 * Read-only view of one pure-component data set, which ApedNISTPropValue implements.
 * GetNISTPropList returns an ArrayList of these for the compound named last, and callers cast each
 * entry to this type before reading it.
 */
using System.Collections;

namespace BelneLia.APED.DataProviders
{
    /// <summary>
    /// One pure-component property data set pushed by the engine, as AddPropertyValue received it.
    /// </summary>
    public interface IApedNISTPropValue
    {
        string PropName { get; }
        string ModelName { get; }
        string DesProp { get; }
        string DesPara { get; }
        int PropVariables { get; }
        string Var1Name { get; }
        string Var2Name { get; }
        string PropUnit { get; }
        int PropNum { get; }
        /// <summary>
        /// The values in the order the native array held them; the tests read {647.0, 648.0} back
        /// after passing those two doubles with a count of 2.
        /// </summary>
        ArrayList PropValues { get; }
        double PropUncertainty { get; }
        int ExpNum { get; }
        ArrayList ExpValues { get; }
        ArrayList ExpValues1 { get; }
        ArrayList ExpValues2 { get; }
        ArrayList ExpUncertainty { get; }
        ArrayList ExpStatus { get; }
        ArrayList ExpCitation { get; }
        int EvalNum { get; }
        ArrayList EvalValues { get; }
        ArrayList EvalValues1 { get; }
        ArrayList EvalValues2 { get; }
        ArrayList EvalUncertainty { get; }
        ArrayList EvalStatus { get; }
        ArrayList EvalCitation { get; }
        int CalcNum { get; }
        ArrayList CalcValues { get; }
        ArrayList CalcValues1 { get; }
        ArrayList CalcValues2 { get; }
        ArrayList ElemUnit { get; }
        string DipFamily { get; }
        string DipSubgrp { get; }
    }
}
