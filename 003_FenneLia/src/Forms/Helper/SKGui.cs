/*
 * Configures read-only DevExpress grid views for item lists and for a grid of closing links, and
 * supplies custom-draw helpers for their amount cells. SetGridUpper and SetGridLower both apply a
 * shared behaviour and column layout, then hide their own sets of columns. Currency-detail columns
 * start hidden and are toggled by ShowVal and ZtvShowVal, whose captions take currency names from
 * Cfg.Instance. Columns are addressed by field name throughout, so each view must already be
 * populated from a data source that has those fields.
 */
using System.Data.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using FenneLia.Data;

namespace FenneLia.Forms.Helper
{
    internal class SKGui
    {
        /// <summary>
        /// Order matters here: SetGridBehaviour turns row multi-selection on, and the assignment
        /// below must follow it so the upper view ends up single-select.
        /// </summary>
        public static void SetGridUpper(GridView gv)
        {
            SetGridBehaviour(gv);

            //zbog prioritetne NP-a
            gv.OptionsSelection.MultiSelect = false;

            SetCommonColumns(gv);

            // Hides key and currency columns after the common layout. IznVal can later be shown
            // again by ShowVal, but TecValIzn cannot.
            CALNELIA.Utility.DevEx.HideGridCols(new List<string>()
            {
                "IDP",
                "IDPartner",
                "IDVal",
                "IDOKST",
                "IDVeza",
                "IDVal",
                "IznVal",
                "TecValIzn"
            }, gv);
        }
        /// <summary>
        /// Same setup as the upper view, except multi-selection stays on. The hidden set also drops
        /// the item date, the partner code and name, and both payment references.
        /// </summary>
        public static void SetGridLower(GridView gv)
        {
            SetGridBehaviour(gv);

            SetCommonColumns(gv);

            CALNELIA.Utility.DevEx.HideGridCols(new List<string>()
            {
                "DatStavke",
                "SIFF",
                "Naziv",
                "IDOKST",
                "IDP",
                "IDVeza",
                "PozivPrim",
                "PozivPlat",
                "IDVal",
                "IDPartner",
                "IznVal",
                "TecValIzn"
            }, gv);
        }
        /// <summary>
        /// Sets the widths, captions, status editor and short date format shared by both views.
        /// Every column used here except Izvod is expected to exist. Izvod is sized and
        /// right-aligned only when the view has it.
        /// </summary>
        private static void SetCommonColumns(GridView gv)
        {
            gv.Columns["IznVal"].Visible = false;

            gv.Columns["ID"].Width = 70;
            gv.Columns["VS"].Width = 40;
            gv.Columns["VSN"].Width = 80;
            gv.Columns["NP"].Width = 30;
            gv.Columns["NPN"].Width = 100;
            gv.Columns["IDVezaDisplay"].Width = 80;
            gv.Columns["BrojDokumenta"].Width = 100;
            gv.Columns["DatStavke"].Width = 90;
            gv.Columns["DatDospijeca"].Width = 90;
            gv.Columns["DatObveze"].Width = 90;
            gv.Columns["SIFF"].Width = 50;
            gv.Columns["Naziv"].Width = 130;
            gv.Columns["Opis"].Width = 200;
            
            gv.Columns["VALN"].Width = 50;
            gv.Columns["IznosDuguje"].Width = 80;
            gv.Columns["IznosPotrazuje"].Width = 80;
            gv.Columns["SaldoVal"].Width = 80;

            gv.Columns["PozivPlat"].Width = 120;
            gv.Columns["PozivPrim"].Width = 120;

            gv.Columns["StvStatus"].Width = 100;

            if (gv.Columns.ColumnByFieldName("Izvod") != null)
            {
                gv.Columns["Izvod"].Width = 50;
                gv.Columns["Izvod"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }

            gv.Columns["VS"].Caption = "Vrsta";
            gv.Columns["VSN"].Caption = "Naziv";
            gv.Columns["NP"].Caption = "NP";
            gv.Columns["NPN"].Caption = "Plaćanje";
            gv.Columns["IDVezaDisplay"].Caption = "Veza";
            gv.Columns["BrojDokumenta"].Caption = "Broj dokumenta";
            gv.Columns["DatStavke"].Caption = "Datum stavke";
            gv.Columns["DatDospijeca"].Caption = "Datum dospijeća";
            gv.Columns["DatObveze"].Caption = "Datum obveze";
            gv.Columns["SIFF"].Caption = "Šifra";
            gv.Columns["Naziv"].Caption = "Partner";
            gv.Columns["Opis"].Caption = "Opis";
            gv.Columns["VALN"].Caption = "Valuta";
            gv.Columns["IznosDuguje"].Caption = "Duguje";
            gv.Columns["IznosPotrazuje"].Caption = "Potražuje";
            gv.Columns["SaldoVal"].Caption = "Saldo";
            gv.Columns["IznVal"].Caption = "Iznos";
            gv.Columns["StvStatus"].Caption = "Status";
            gv.Columns["PozivPlat"].Caption = "Poziv platitelja";
            gv.Columns["PozivPrim"].Caption = "Poziv primatelja";

            // StvStatus values render through an image combo editor that FenneLia.Data.Editors
            // prepares from a new repository item.
            gv.Columns["StvStatus"].ColumnEdit = FenneLia.Data.Editors.StvStatus(new RepositoryItemImageComboBox());

            CALNELIA.Utility.DevEx.SetDateShort(gv.Columns["DatStavke"]);
            CALNELIA.Utility.DevEx.SetDateShort(gv.Columns["DatDospijeca"]);
            CALNELIA.Utility.DevEx.SetDateShort(gv.Columns["DatObveze"]);
        }
        /// <summary>
        /// Makes the view read-only with whole-row multi-selection and no focused-cell highlight,
        /// group panel or row indicator. Column widths stay fixed instead of stretching to fit the
        /// view.
        /// </summary>
        private static void SetGridBehaviour(GridView gv)
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsSelection.MultiSelect = true;
            gv.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
        }
        /// <summary>
        /// Shows or hides the three amount columns and two balance columns together. Captions are
        /// rebuilt on every call from the configured primary and secondary currency names, for
        /// example "Iznos " followed by PrimValName.
        /// </summary>
        public static void ShowVal(GridView gv, bool b)
        {
            gv.Columns["IznVal"].Visible = b;
            gv.Columns["IznPrim"].Visible = b;
            gv.Columns["IznSec"].Visible = b;

            gv.Columns["SaldoPrim"].Visible = b;
            gv.Columns["SaldoSec"].Visible = b;

            gv.Columns["IznPrim"].Caption = "Iznos " + Cfg.Instance.PrimValName;
            gv.Columns["IznSec"].Caption = "Iznos " + Cfg.Instance.SecValName;
            gv.Columns["SaldoPrim"].Caption = "Saldo " + Cfg.Instance.PrimValName;
            gv.Columns["SaldoSec"].Caption = "Saldo " + Cfg.Instance.SecValName;
        }
        /// <summary>
        /// Only four columns get colours, but the two-decimal format covers all eight amount and
        /// balance columns, including the currency ones that ShowVal toggles.
        /// </summary>
        public static void SetIznColor(GridView gv)
        {
            gv.Columns["IznVal"].AppearanceCell.ForeColor = System.Drawing.Color.Navy;
            gv.Columns["SaldoVal"].AppearanceCell.ForeColor = System.Drawing.Color.Green;
            gv.Columns["IznosDuguje"].AppearanceCell.ForeColor = System.Drawing.Color.Green;
            gv.Columns["IznosPotrazuje"].AppearanceCell.ForeColor = System.Drawing.Color.Green;

            CALNELIA.Utility.DevEx.SetDecFormat(new List<string> { "IznVal", "IznPrim", "IznSec", "IznosDuguje", "IznosPotrazuje",
                "SaldoVal", "SaldoPrim", "SaldoSec" }, gv, "N2");
        }

        /// <summary>
        /// Intended as a CustomDrawCell handler, so sender must be a GridView. On selected rows it
        /// forces white text, setting UseForeColor so the colour takes effect.
        /// </summary>
        public static void CustomDrawCellSelectedRow(object sender, RowCellCustomDrawEventArgs e)
        {
            if ((sender as GridView).IsRowSelected(e.RowHandle))
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// saldo na storno partnera treba biti negativan
        /// </summary>
        /// <param name="e"></param>
        public static void SaldoDisplay(RowCellCustomDrawEventArgs e)
        {
            // Negative handles belong to group and other special rows rather than data rows, so
            // those rows keep the default drawing.
            if (e.RowHandle < 0)
            {
                return;
            }
            else if (e.Column.FieldName == "IznosDuguje" || e.Column.FieldName == "IznosPotrazuje")
            {
                decimal val = Convert.ToDecimal(e.CellValue);
                // IDP decides which side is blanked when zero: with IDP 1 a zero IznosPotrazuje
                // shows empty, and with IDP 2 a zero IznosDuguje does. The other side keeps its
                // zero text.
                int storno = Convert.ToInt32(e.Column.View.GetRowCellValue(e.RowHandle, "IDP"));

                if (val == 0)
                {
                    if (storno == 1 && e.Column.FieldName == "IznosPotrazuje")
                    {
                        e.DisplayText = "";
                    }
                    if (storno == 2 && e.Column.FieldName == "IznosDuguje")
                    {
                        e.DisplayText = "";
                    }
                }

                // The colour depends only on the sign, so a blanked zero cell is still set to
                // green.
                if (val < 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
            }
        }

        /// <summary>
        /// Lays out the closing grid with fixed widths and captions for both linked items, marked
        /// by suffix 1 and 2. IznPrim and IznSec start hidden until ZtvShowVal shows them, while
        /// Checked and GUID stay hidden. Widths are set even on hidden columns so they apply once a
        /// column is shown.
        /// </summary>
        public static void SetGridZat(GridView gvZtv)
        {
            gvZtv.OptionsView.ColumnAutoWidth = false;

            gvZtv.Columns["IznPrim"].Visible = false;
            gvZtv.Columns["IznSec"].Visible = false;

            gvZtv.Columns["Checked"].Visible = false;
            gvZtv.Columns["GUID"].Visible = false;

            gvZtv.Columns["Checked"].Width = 70;
            gvZtv.Columns["IDStv"].Width = 70;
            gvZtv.Columns["IDStvVeza"].Width = 70;
            gvZtv.Columns["DatumZatvaranja"].Width = 100;
            gvZtv.Columns["IZAP"].Width = 40;
            gvZtv.Columns["IADD"].Width = 50;
            gvZtv.Columns["IznVal"].Width = 80;
            gvZtv.Columns["IznPrim"].Width = 80;
            gvZtv.Columns["IznSec"].Width = 80;
            gvZtv.Columns["IznStv"].Width = 100;
            gvZtv.Columns["VS1"].Width = 40;
            gvZtv.Columns["VSN1"].Width = 80;
            gvZtv.Columns["VALN1"].Width = 50;
            gvZtv.Columns["VS2"].Width = 40;
            gvZtv.Columns["VSN2"].Width = 80;
            gvZtv.Columns["VALN2"].Width = 50;

            gvZtv.Columns["Checked"].Caption = "Izbor";
            gvZtv.Columns["VS1"].Caption = "Vrsta";
            gvZtv.Columns["VSN1"].Caption = "Naziv";
            gvZtv.Columns["VALN1"].Caption = "Valuta";
            gvZtv.Columns["VS2"].Caption = "Vrsta";
            gvZtv.Columns["VSN2"].Caption = "Naziv";
            gvZtv.Columns["VALN2"].Caption = "Valuta";

            gvZtv.Columns["IDStv"].Caption = "ID";
            gvZtv.Columns["IDStvVeza"].Caption = "ID Veze";
            gvZtv.Columns["DatumZatvaranja"].Caption = "Datum zatvaranja";
            gvZtv.Columns["IZAP"].Caption = "Rb.";
            gvZtv.Columns["IADD"].Caption = "Faktor";
            gvZtv.Columns["IznVal"].Caption = "Iznos";
            gvZtv.Columns["IznStv"].Caption = "Iznos zatvaranja";

            gvZtv.Columns["IznVal"].AppearanceCell.ForeColor = System.Drawing.Color.Navy;
            gvZtv.Columns["IznStv"].AppearanceCell.ForeColor = System.Drawing.Color.Red;

            CALNELIA.Utility.DevEx.SetDecFormat(new List<string> { "IznVal", "IznPrim", "IznSec", "IznStv" }, gvZtv, "N2");
        }

        /// <summary>
        /// Toggles the two currency columns of the closing grid and refreshes their captions from
        /// Cfg.Instance on each call.
        /// </summary>
        public static void ZtvShowVal(GridView gvZtv, bool visible)
        {
            gvZtv.Columns["IznPrim"].Visible = visible;
            gvZtv.Columns["IznSec"].Visible = visible;

            gvZtv.Columns["IznPrim"].Caption = "Iznos " + Cfg.Instance.PrimValName;
            gvZtv.Columns["IznSec"].Caption = "Iznos " + Cfg.Instance.SecValName;
        }
    }
}
