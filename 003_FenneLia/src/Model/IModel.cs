/*
 * Contracts for report parameter screens: a validity check, parameter values keyed by string, and
 * string descriptions. Both rate interfaces have the same shape under different property names: an
 * int IDVal, a second int, a DateTime and a decimal. Neither can stand in for the other.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using FenneLia.ModelLocal;
using System;

namespace FenneLia.Model
{
    interface IReportParam
    {
        bool IsValid();
        Dictionary<string, RepParamFromScreen> GetParams();
        Dictionary<String, String> GetParamsDesc();
    }



    internal interface ITecajSec
    {
        int IDVal { get; set; }
        int TecSecJed { get; set; }
        DateTime TecSecDat { get; set; }
        decimal TecSecIzn { get; set; }
    }

    internal interface ITecajPrim
    {
        int IDVal { get; set; }
        int TecValJed { get; set; }
        DateTime TecValDat { get; set; }
        decimal TecValIzn { get; set; }
    }
}
