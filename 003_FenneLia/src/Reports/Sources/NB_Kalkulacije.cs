/*
 * Report source whose GetData hands the caller's SQL, unchanged, to the inherited GetDataGeneric
 * and never reads the screen parameters.
 */
using CALNELIA.Reports.Data;
using System.Collections.Generic;

namespace FenneLia.Reports.Sources
{
    internal class NB_Kalkulacije : ReportBase
    {
        public NB_Kalkulacije() : base("", "", "dsNB_Kalkulacija", "NB_Kalkulacija")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            return GetDataGeneric(sql);
        }
    }
}
