/*
 * Sets up DevExpress grids for choosing an organisational unit and then one of its SklInv records,
 * and shows the current choice in a label. LoadOrg binds a server-mode query of units to one grid.
 * LoadInv binds the records of one unit, limited to the given status codes, to a second grid, with
 * the highest ID first. When GvInv_CustomColumnDisplayText is attached to the record grid's
 * display-text event, it blanks the end date for status 0. DisplaySklLabel then builds the label
 * from the focused rows' display text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Data.Linq;
using FenneLia.ModelLocal;
using CALNELIA.Utility;

namespace FenneLia.Forms.Helper
{
    class SKLGui
    {
        /// <summary>
        /// Makes the grid read-only and hides the group panel and row indicator; turning off the
        /// focused-cell look leaves only the row highlight.
        /// </summary>
        public void SetGrid(GridView gv)
        {
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsBehavior.Editable = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

        public void LoadOrg(GridControl gcOrg, GridView gvOrg, FenneLiaEntities ctx)
        {
            LinqServerModeSource src = new LinqServerModeSource();
            // The inner join with SklMod keeps only units that have a SklMod row, and a unit with
            // several such rows appears once for each. Units are also limited to the configured
            // IDPod and type code 4.
            src.QueryableSource = from i in ctx.Org
                                  join s in ctx.SklMod on i.ID equals s.IDOrg
                                  where i.IDPod == Cfg.Instance.IDPod && i.TIPOJ == 4
                                  select new
                                  {
                                      i.ID,
                                      i.OJ,
                                      NazivKratki = i.Naziv
                                  };
            // The server-mode source runs the query on demand instead of loading every row at
            // once.
            gcOrg.DataSource = src;
            // Column names must match the anonymous type's property names, or the indexer returns
            // null and these lines throw.
            gvOrg.Columns["ID"].Visible = false;
            gvOrg.Columns["OJ"].Caption = "Šifra";
            gvOrg.Columns["NazivKratki"].Caption = "Naziv";
            gvOrg.Columns["OJ"].Width = 50;
            gvOrg.Columns["NazivKratki"].Width = 150;
            gvOrg.FocusedRowHandle = 0;
        }

        public void LoadInv(GridControl gcInv, GridView gvInv, FenneLiaEntities ctx,
            int idOrg,List<int> tps)
        {
            LinqServerModeSource src = new LinqServerModeSource();
            // The composite-key join matches each status against the Ozv row whose OZN is
            // "SKL_TPS". Records with no such row drop out. An empty tps list returns no rows.
            src.QueryableSource = from i in ctx.SklInv
                                  join o in ctx.Ozv on new
                                  {
                                      Ozn = "SKL_TPS",
                                      Vri = i.SKL_TPS
                                  } equals new { Ozn = o.OZN, Vri = o.Vri }
                                  where i.IDOrg == idOrg && tps.Contains((int)i.SKL_TPS)
                                  select new
                                  {
                                      i.ID,
                                      i.DatStanja,
                                      i.DatZavrsetka,
                                      i.SKL_TPS,
                                  };
            gcInv.DataSource = src;
            gvInv.Columns["ID"].Visible = false;
            gvInv.Columns["DatStanja"].Caption = "Početak";
            gvInv.Columns["DatZavrsetka"].Caption = "Završetak";
            gvInv.Columns["SKL_TPS"].Caption = "Status";
            gvInv.Columns["DatStanja"].Width = 80;
            gvInv.Columns["DatZavrsetka"].Width = 80;
            gvInv.Columns["SKL_TPS"].Width = 100;
            // The image combo editor shows each status code as its lookup entry instead of the raw
            // number.
            gvInv.Columns["SKL_TPS"].ColumnEdit = Editors.SklTpsStatus(new RepositoryItemImageComboBox());
            gvInv.Columns["ID"].SortOrder = ColumnSortOrder.Descending;
            // With the descending ID sort, row 0 is the record with the highest ID.
            gvInv.FocusedRowHandle = 0;
        }

        public void GvInv_CustomColumnDisplayText(GridView gvInv, CustomColumnDisplayTextEventArgs e)
        {
            // Negative handles are not data rows, so there is no SKL_TPS value to read.
            if (e.RowHandle < 0)
                return;
            // Convert.ToInt32 turns a null status into 0, so a missing status also blanks the end
            // date.
            if (e.Column.FieldName == "DatZavrsetka" && Convert.ToInt32(gvInv.GetRowCellValue(e.RowHandle, "SKL_TPS")) == 0)
                e.DisplayText = "";
        }

        public void DisplaySklLabel(GridView gvOrg, GridView gvInv, LabelControl lblSkl)
        {
            string o = "";
            string i = "";
            if (gvOrg.FocusedRowHandle >= 0)
                o = gvOrg.GetFocusedRowCellValue("NazivKratki").ToString();
            if (gvInv.FocusedRowHandle >= 0)
            {
                string crt = "- ";
                // The dash goes in only when an end date is shown. So start A with end B gives "/
                // A - B / S", and a blank end gives "/ A   / S".
                if (gvInv.GetFocusedRowCellDisplayText("DatZavrsetka").Trim().Length == 0) crt = "";
                i = string.Format("/ {0} {1} {2} / {3}",
                    gvInv.GetFocusedRowCellDisplayText("DatStanja").Trim(),
                    crt,
                    gvInv.GetFocusedRowCellDisplayText("DatZavrsetka").Trim(),
                    gvInv.GetFocusedRowCellDisplayText("SKL_TPS")
                    );

            }
            lblSkl.Text = string.Format("{0} {1}", o, i);
        }
    }
}
