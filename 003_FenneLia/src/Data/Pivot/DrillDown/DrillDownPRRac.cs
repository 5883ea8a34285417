/*
 * Drill-down query for vwPivotPR_DrillDown_Rac, keyed by the focused row's IDPod, IDVal,
 * DatIsporuke and IDPartner_Racun, rather than by IDPartner.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data.Common;
using CALNELIA.Utility;
using FenneLia.Model;

namespace FenneLia.Data.Pivot.DrillDown
{
    public class DrillDownPRRac : DrillDownMaster
    {
        public DrillDownPRRac()
        {
            SqlQuery = @"

    SELECT
        * 
    FROM vwPivotPR_DrillDown_Rac
    WHERE
        IDPod = @IDPod AND
        DatIsporuke>=@Od_DatIsporuke AND
        DatIsporuke<@Do_DatIsporuke AND
        IDVal=@IDVal AND
        IDPartner_Racun=@IDPartner_Racun
";
        }

        public override void GetParamsFromGrid(GridView gv, DbDataAdapter da)
        {
            // The start comes from the focused DatIsporuke through Util.NullifyDate. The query
            // keeps dates >= start and < Util.NextDay(start).
            DateTime Od_DatIsporuke = Util.NullifyDate(Convert.ToDateTime(gv.GetFocusedRowCellValue("DatIsporuke")));
            DateTime Do_DatIsporuke = Util.NextDay(Od_DatIsporuke);

            da.SelectCommand.Parameters.AddWithValue("@IDPod", gv.GetFocusedRowCellValue("IDPod"));
            da.SelectCommand.Parameters.AddWithValue("@Od_DatIsporuke", Od_DatIsporuke);
            da.SelectCommand.Parameters.AddWithValue("@Do_DatIsporuke", Do_DatIsporuke);
            da.SelectCommand.Parameters.AddWithValue("@IDVal", gv.GetFocusedRowCellValue("IDVal"));
            // The value is read from the grid column IDPartner_Racun, the same name the query
            // filters on.
            da.SelectCommand.Parameters.AddWithValue("@IDPartner_Racun", gv.GetFocusedRowCellValue("IDPartner_Racun"));
        }
    }
}
