/*
 * Three holders for report parameters. MxREPPAR mirrors one parameter definition row with its
 * position, name, editor and source texts, table and field names, type, from and to texts, a date
 * and one more integer. ReportParamItem carries a parameter name with its chosen values.
 * RepParamFromScreen pairs a value with its parameter type.
 */
namespace FenneLia.ModelLocal
{
    public class MxREPPAR 
    {
        public int ID { get; set; }
        public int RB { get; set; }
        public string NAZ { get; set; }
        public string DxEDT { get; set; }
        public string DxSRC { get; set; }
        public string TBL { get; set; }
        public string FLDID { get; set; }
        public string FLD { get; set; }
        public string TYP { get; set; }
        public string OD { get; set; }
        public string DO { get; set; }
        public System.DateTime DAT { get; set; }
        public int RAD { get; set; }
    }

    internal class ReportParamItem 
    {
        public string Name { get; set; }    // Name of report parameter from REPPAR   
        public string From { get; set; }    // From value  
        public string To { get; set; }      // To (not used)
    }

    public class RepParamFromScreen
    {
        public string Value { get; set; }
        public FenneLia.Enums.RepParamFromScreentype ParamType { get; set; }
    }

}
