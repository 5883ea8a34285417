/*
 * Report source whose GetData passes the given SQL straight to the inherited GetDataGeneric and
 * never reads the additionalParams dictionary.
 */
using CALNELIA.Reports.Data;
using System.Collections.Generic;

namespace FenneLia.Reports.Sources
{
    internal class OB_KnjigaKPI : ReportBase
    {
        public OB_KnjigaKPI() : base("OB0010R", "", "ds_OB_KnjigaKPI", "OB_KnjigaKPI")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            return GetDataGeneric(sql);
        }
    }
}
