/*
 * Two drill-down sources for the same records. One opens EditStv read-only for the focused row's
 * IDStv. The other refills the grid with the rows of vwPivotNO_DrillDown_Stv that share the
 * focused row's IDPod, IDVal, IDPartner and DatObveze window.
 */
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Model;
using FenneLia.ModelLocal;
using MenuItem = FenneLia.ModelLocal.MenuItem;
using System;
using System.Data.Common;
using System.Windows.Forms;
using CALNELIA.Utility;

namespace FenneLia.Data.Pivot.DrillDown
{
    /// <summary>
    /// Only GetEditForm is overridden, so GetData works here only when the constructor receives
    /// DrillType.Form; any other value reaches the base GetParamsFromGrid, which throws.
    /// </summary>
    internal class DrillDownNOStvShow : DrillDownMaster
    {
        public DrillDownNOStvShow(DrillType drillType)
        {
            DrillType = drillType;
        }

        public override void GetEditForm(GridView gv)
        {
            // The dialog is modal and is given a new MenuItem and a new, never-shown Form as
            // Module and MainForm. Convert.ToInt32 turns a null IDStv into 0.
            new EditStv()
            {
                EditMode = FormEditMode.Edit,
                IDRec = Convert.ToInt32(gv.GetFocusedRowCellValue("IDStv")),
                Module = new MenuItem(),
                MainForm = new Form(),
                IsReadoOnly = true,
                Text = "Pregled",
                StartPosition = FormStartPosition.CenterScreen,
            }.ShowDialog();
        }
    }

    public class DrillDownNOStv : DrillDownMaster
    {
        public DrillDownNOStv()
        {
            SqlQuery = @"

    SELECT
        * 
    FROM vwPivotNO_DrillDown_Stv
    WHERE
        IDPod = @IDPod AND
        DatObveze >= @Od_DatObveze AND
        DatObveze <  @Do_DatObveze AND
        IDVal=@IDVal AND
        IDPartner=@IDPartner

";
        }

        public override void GetParamsFromGrid(GridView gv, DbDataAdapter da)
        {
            // The query keeps DatObveze >= start and < Util.NextDay(start), so matches are bounded
            // by the focused row's date.
            DateTime Od_DatObveze = Util.NullifyDate(Convert.ToDateTime(gv.GetFocusedRowCellValue("DatObveze")));
            DateTime Do_DatObveze = Util.NextDay(Od_DatObveze);

            da.SelectCommand.Parameters.AddWithValue("@IDPod", gv.GetFocusedRowCellValue("IDPod"));
            da.SelectCommand.Parameters.AddWithValue("@Od_DatObveze", Od_DatObveze);
            da.SelectCommand.Parameters.AddWithValue("@Do_DatObveze", Do_DatObveze);
            da.SelectCommand.Parameters.AddWithValue("@IDVal", gv.GetFocusedRowCellValue("IDVal"));
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", gv.GetFocusedRowCellValue("IDPartner"));
        }
    }
}
