/*
 * ReportBase describes one report by its code, table, dataset name and the full resource name of
 * its rdlc definition, while subclasses supply GetData. GetDataGeneric runs a SQL string through a
 * data adapter from a new entity context and returns the filled DataTable. ReportCfg pairs a
 * report instance with its SQL, parameter list and header list.
 */
using FenneLia.ModelLocal;
using Max.Reports.Sources;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CALNELIA.Reports.Data
{
    public abstract class ReportBase
    {
        private const string reportBase = "FenneLia.Reports.Definitions.";

        public string ReportCode { get; set; }
        public string ReportDescription { get; set; }
        public string TableName { get; set; }
        public string ReportName { get; set; }
        public string ReportDataSet { get; set; }

        public abstract object GetData(string sql, Dictionary<string, RepParamFromScreen> additionalParams);

        public ReportBase(string reportId, string tableName, string reportDataSet, string reportName)
        {
            this.ReportCode = reportId;
            this.TableName = tableName;
            // A fixed namespace prefix and the .rdlc suffix wrap the given name, so "Sales"
            // becomes "FenneLia.Reports.Definitions.Sales.rdlc".
            this.ReportName = reportBase + reportName + ".rdlc";
            this.ReportDataSet = reportDataSet;
        }

        public object GetDataGeneric(string sql)
        {
            var da = new FenneLia.Model.FenneLiaEntities().CreateDataAdapter(sql);

            DataTable dt = new DataTable();
            // Fill loads every result row into the table, which is returned as object to match the
            // GetData signature.
            da.Fill(dt);

            return dt;
        }
    }

    public class ReportCfg
    {
        public string SQL { get; set; }
        public ReportBase ReportClass { get; set; }

        public List<Parameters> Parameters { get; set; }
        public List<ReportHeader> ReportHeader { get; set; }

        public ReportCfg(ReportBase reportClass)
        {
            this.ReportClass = reportClass;

            // Both lists start empty rather than null, so callers can add to them right away.
            Parameters = new List<Parameters>();
            ReportHeader = new List<ReportHeader>();
        }
    }
}
