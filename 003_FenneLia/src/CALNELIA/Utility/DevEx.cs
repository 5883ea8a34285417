/*
 * Helpers for DevExpress grid views and editors. Column helpers take lists of field names, resolve
 * them through Cols and silently skip names the view lacks. ShowHidePrimVal and NonEditable
 * instead index columns directly. MakeFormReadOnly walks a form's whole control tree. Grid layouts
 * are saved as one XML file per key in the per-user Layout directory, but only when the
 * SaveRestoreGridLayout option is true. Several helpers read options from Cfg.Instance.Cache on
 * each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia;
using FenneLia.Forms;

namespace CALNELIA.Utility
{
    /// <summary>
    /// Pomoćne metode za grid i editore.
    /// </summary>
    public static class DevEx
    {
        #region Stupci

        private static IEnumerable<GridColumn> Cols(List<string> cols, GridView gv)
        {
            // Names missing from the view give null here and are dropped, so one list can serve
            // views that lack some of the columns.
            return cols.Select(x => gv.Columns[x]).Where(x => x != null);
        }

        public static void HideGridCols(List<string> cols, GridView gv)
        {
            foreach (var c in Cols(cols, gv))
                c.Visible = false;
        }

        public static void ShowGridCols(List<string> cols, GridView gv)
        {
            foreach (var c in Cols(cols, gv))
                c.Visible = true;
        }

        /// <summary>
        /// Vidljivi stupci dobivaju redoslijed kojim su u gridu (nakon skrivanja i prikazivanja).
        /// </summary>
        public static void FixVisibilityIndex(GridView gv)
        {
            // The counter advances only for visible columns, in collection order. For example,
            // visible A, hidden B and visible C get indexes 0 and 1.
            int i = 0;
            foreach (GridColumn c in gv.Columns)
            {
                if (c.Visible)
                    c.VisibleIndex = i++;
            }
        }

        /// <summary>
        /// The default "N2" shows two decimals.
        /// </summary>
        public static void SetDecFormat(List<string> cols, GridView gv, string fmt = "N2")
        {
            foreach (var c in Cols(cols, gv))
            {
                c.DisplayFormat.FormatType = FormatType.Numeric;
                c.DisplayFormat.FormatString = fmt;
            }
        }

        /// <summary>
        /// Format broja za prikaz i za unos u stupcu.
        /// </summary>
        public static void SetDecFormatSpecific(List<string> cols, GridView gv, string fmt)
        {
            SetDecFormat(cols, gv, fmt);
            // Only columns whose editor is a RepositoryItemTextEdit also get the edit format.
            // Columns without an editor are filtered out by OfType and keep only the display
            // format.
            foreach (var te in Cols(cols, gv).Select(x => x.ColumnEdit).OfType<RepositoryItemTextEdit>())
            {
                te.DisplayFormat.FormatType = FormatType.Numeric;
                te.DisplayFormat.FormatString = fmt;
                te.EditFormat.FormatType = FormatType.Numeric;
                te.EditFormat.FormatString = fmt;
            }
        }

        public static void SetDateFormat(GridColumn c)
        {
            c.DisplayFormat.FormatType = FormatType.DateTime;
            // Shows date and time, while SetDateShort shows the date only.
            c.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
        }

        public static void SetDateShort(this GridColumn c)
        {
            c.DisplayFormat.FormatType = FormatType.DateTime;
            c.DisplayFormat.FormatString = "dd.MM.yyyy";
        }

        /// <summary>
        /// Stupci primarne i sekundarne valute prema opcijama ShowPrimVal i ShowSecVal.
        /// </summary>
        public static void ShowHidePrimVal(GridView gv, string primCol, string secCol)
        {
            // Both names must exist in the view, and each option's text must convert with
            // Convert.ToBoolean, such as "True" or "False".
            gv.Columns[primCol].Visible = Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("ShowPrimVal"));
            gv.Columns[secCol].Visible = Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("ShowSecVal"));
        }

        public static void NonEditable(GridView gv, string col)
        {
            gv.Columns[col].OptionsColumn.AllowEdit = false;
        }

        #endregion

        #region Redci

        /// <summary>
        /// Za uređivanje mora biti izabran redak.
        /// </summary>
        public static bool IsEligible(FormEditMode mode, GridView gv)
        {
            // A new record needs no selected row, so the check applies only to other modes.
            if (mode == FormEditMode.New)
                return true;
            if (gv.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate izabrati redak!");
                return false;
            }
            return true;
        }

        public static void InitCell(GridView gv, int rowHandle, string col, object val)
        {
            gv.SetRowCellValue(rowHandle, col, val);
        }

        public static void RemoveFocusFromGrid(GridView gv)
        {
            gv.CloseEditor();
            // Closes any open cell editor first, then sets the invalid handle so that no row stays
            // focused.
            gv.FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
        }

        #endregion

        #region Forma

        /// <summary>
        /// Svi editori forme postaju samo za čitanje, osim navedenih po imenu.
        /// </summary>
        public static void MakeFormReadOnly(Form frm, HashSet<string> exceptNames)
        {
            // Names in exceptNames are compared with each editor's Name property.
            MakeReadOnly(frm.Controls, exceptNames);
        }

        private static void MakeReadOnly(Control.ControlCollection controls, HashSet<string> exceptNames)
        {
            foreach (Control c in controls)
            {
                BaseEdit edt = c as BaseEdit;
                if (edt != null && !exceptNames.Contains(edt.Name))
                    Util.SetControlReadOnly(edt);
                // Recursion also enters controls that are not editors, so editors inside panels
                // and other containers are reached.
                MakeReadOnly(c.Controls, exceptNames);
            }
        }

        #endregion

        #region Izgled grida

        private static string LayoutFile(string key)
        {
            // AppDataRoot ends with a separator, so the cleaned key plus ".xml" forms the file
            // name inside the Layout directory.
            return AppSpecific.AppDataRoot("Layout") + Util.ClearFileNameFromInvalidChars(key) + ".xml";
        }

        /// <summary>
        /// Sprema izgled grida (opcija SaveRestoreGridLayout).
        /// </summary>
        public static void SaveLayout(GridView gv, string key)
        {
            // The option is read on every call, so changing it affects the next save without a
            // restart.
            if (!Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("SaveRestoreGridLayout")))
                return;
            gv.SaveLayoutToXml(LayoutFile(key));
        }

        public static void RestoreLayout(GridView gv, string key)
        {
            if (!Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("SaveRestoreGridLayout")))
                return;
            string file = LayoutFile(key);
            // When no file exists yet, the grid keeps its designed layout.
            if (File.Exists(file))
                gv.RestoreLayoutFromXml(file);
        }

        #endregion
    }
}
