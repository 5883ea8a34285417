/*
 * Three report sources for RN reports, each with fixed base constructor arguments and a GetData
 * that passes the SQL unchanged to GetDataGeneric and ignores additionalParams.
 */
using CALNELIA.Reports.Data;
using System.Collections.Generic;

namespace FenneLia.Reports.Sources
{
    internal class RN_RadniNalog_Lista : ReportBase
    {
        public RN_RadniNalog_Lista() : base("RN0035", "", "ds_RN_PoPartneru_Robi", "RN_RadniNalog_Lista")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            // No filter or ORDER BY is added here, so the caller's SQL must already be complete.
            return GetDataGeneric(sql);
        }
    }

    internal class RN_PoPartneru_Robi : ReportBase
    {
        public RN_PoPartneru_Robi() : base("RN0030", "", "ds_RN_PoPartneru_Robi", "RN_PoPartneru_Robi")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            // Same pass-through as above, and the query text alone decides the rows and their
            // order.
            return GetDataGeneric(sql);
        }
    }

    internal class RN_PoRobi : ReportBase
    {
        public RN_PoRobi() : base("RN0020R", "", "ds_RN_PoRobi", "RN_PoRobi")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            // Returns whatever GetDataGeneric produces for the unmodified SQL.
            return GetDataGeneric(sql);
        }
    }
}
