/*
 * Drill-down query that refills the grid with the rows of vwPivotPD_DrillDown_Pdv matching the
 * focused row's IDPod, IDVal, IDPartner and DojavaDat.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data.Common;
using CALNELIA.Utility;
using FenneLia.Model;

namespace FenneLia.Data.Pivot.DrillDown
{
    public class DrillDownPDPdv : DrillDownMaster
    {
        public DrillDownPDPdv()
        {
            SqlQuery = @"

    SELECT
        * 
    FROM vwPivotPD_DrillDown_Pdv
    WHERE
        IDPod = @IDPod AND
        DojavaDat>=@Od_DojavaDat AND
        DojavaDat<@Do_DojavaDat AND
        IDVal=@IDVal AND
        IDPartner=@IDPartner

";
        }

        public override void GetParamsFromGrid(GridView gv, DbDataAdapter da)
        {
            // DojavaDat is bounded half-open: >= start and < Util.NextDay(start), so the end value
            // itself is excluded. Convert.ToDateTime turns a null cell into DateTime.MinValue and
            // throws on DBNull.
            DateTime Od_DojavaDat = Util.NullifyDate(Convert.ToDateTime(gv.GetFocusedRowCellValue("DojavaDat")));
            DateTime Do_DojavaDat = Util.NextDay(Od_DojavaDat);

            // Each @name in SqlQuery needs exactly one matching parameter added here.
            da.SelectCommand.Parameters.AddWithValue("@IDPod", gv.GetFocusedRowCellValue("IDPod"));
            da.SelectCommand.Parameters.AddWithValue("@Od_DojavaDat", Od_DojavaDat);
            da.SelectCommand.Parameters.AddWithValue("@Do_DojavaDat", Do_DojavaDat);
            da.SelectCommand.Parameters.AddWithValue("@IDVal", gv.GetFocusedRowCellValue("IDVal"));
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", gv.GetFocusedRowCellValue("IDPartner"));
        }
    }
}
