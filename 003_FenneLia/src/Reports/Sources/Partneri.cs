/*
 * Report source for the partner list: it passes its report identifiers to ReportBase and returns
 * the generic data for the given SQL, ignoring additionalParams.
 */
using CALNELIA.Reports.Data;
using System.Collections.Generic;

namespace FenneLia.Reports.Sources
{
    internal class Partneri : ReportBase
    {
        public Partneri() : base("IZ0010R", "", "dsPartneri", "Partneri")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            return GetDataGeneric(sql);
        }
    }
}
