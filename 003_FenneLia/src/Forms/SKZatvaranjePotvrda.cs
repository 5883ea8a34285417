/*
 * Builds a confirmation grid for closing one master ledger item against a list of detail items,
 * and returns the amount the user confirms. The caller sets Master and Details before the form
 * loads. On load, DetermineValues fills ListaZatvaranja with the master row first and then one row
 * per detail, and CalcZaZatvaranje gives each detail a share of the amount to close until a
 * running remainder is used up. The first pass takes its limit from the master saldo and stores
 * the resulting sum as the upper bound. When the user edits the amount, the rows are recomputed
 * with that amount as the limit. Accept validates the amount and clears Canceled, so the caller
 * can tell a confirmation from a plain close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenneLia.ModelLocal;
using FenneLia.Helper;
using FenneLia.Model;
using DevExpress.XtraEditors;
using System.ComponentModel;
using FenneLia.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FenneLia.Forms.Helper;
using CALNELIA.Utility;

namespace FenneLia.Forms
{
    public partial class SKZatvaranjePotvrda : XtraForm
    {
        /// <summary>
        /// First is the initial load, which caps by the master saldo and sets the bound. Other is a
        /// recompute that uses the amount the user typed.
        /// </summary>
        enum Pass { First, Other };
        /// <summary>
        /// Set while DetermineValues rebuilds the rows, so that writing txtIznosZatvaranja from
        /// code does not re-enter the TextChanged handler.
        /// </summary>
        bool inLoad = true;
        /// <summary>
        /// Signed bound that CheckIznosZatvaranja uses. It is set only on the first pass, to the
        /// sum of the detail amounts in master currency.
        /// </summary>
        public decimal maxIznosZatvaranja = 0;

        internal StvDisp Master { get; set; }
        internal BindingList<StvDisp> Details { get; set; }

        public FenneLia.ModelLocal.MenuItem ParentMenu { get; set; }

        public decimal IznosZatvaranja { get; set; }

        public bool Canceled { get; set; }

        SKHelper skHlp = new SKHelper();

        FenneLiaEntities ctx = new FenneLiaEntities();

        public BindingList<SKItem> ListaZatvaranja = new BindingList<SKItem>();

        public SKZatvaranjePotvrda()
        {
            InitializeComponent();
            SetEvents();
            // Stays true unless Accept succeeds, so closing with Escape or the window button
            // reports a cancel.
            Canceled = true;
        }

        private void SetEvents()
        {
            this.Load += NaloziZatvaranjePotvrda_Load;
            this.KeyDown += NaloziZatvaranjePotvrda_KeyDown;
            btnCancel.Click += btnCancel_Click;
            btnAccept.Click += btnAccept_Click;
            gv.RowCellStyle += gv_RowCellStyle;
            gv.CustomDrawCell += gv_CustomDrawCell;
            txtIznosZatvaranja.TextChanged += txtIznosZatvaranja_TextChanged;
        }

        /// <summary>
        /// Blanks the closing amount columns on grid row handle 0, which after loading is the
        /// master row that receives no closing amount.
        /// </summary>
        private void gv_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            SKGui.SaldoDisplay(e);
            if (e.RowHandle == 0)
            {
                if (e.Column.FieldName == "IznInMasterValForClose" || e.Column.FieldName == "IznInValForClose")
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Non-numeric text is ignored, and an out-of-range value only shows the warning. In both
        /// cases the grid keeps its last computed values.
        /// </summary>
        void txtIznosZatvaranja_TextChanged(object sender, EventArgs e)
        {
            if (inLoad)
            {
                return;
            }

            decimal ztv = 0;
            if (decimal.TryParse(txtIznosZatvaranja.Text, out ztv))
            {
                if (!CheckIznosZatvaranja(ztv))
                {
                    return;
                }
                DetermineValues(Pass.Other, ztv);
            }
        }

        void gv_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            if (e.Column.FieldName == "Saldo")
            {
                // Master rows get a bold navy Saldo and detail rows green, based on the hidden
                // RowType column.
                Tip tip = (Tip)gv.GetRowCellValue(e.RowHandle, "RowType");
                if (tip == Tip.Master)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Navy;
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts reach the form even while the text box
        /// or grid has focus.
        /// </summary>
        void NaloziZatvaranjePotvrda_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    btnCancel.PerformClick();
                    break;
                case Keys.F2:
                    btnAccept.PerformClick();
                    break;
                case Keys.F8:
                    // F8 passes the form, ParentMenu and a fixed name to the utility.
                    CALNELIA.Utility.Util.SaveScreenshootFromGraphics(this, ParentMenu, "PotvrdaZatvaranja");
                    break;
            }
        }

        void btnAccept_Click(object sender, EventArgs e)
        {
            Accept();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void NaloziZatvaranjePotvrda_Load(object sender, EventArgs e)
        {
            // SetGrid must run before LoadGrid, because DetermineValues looks up grid columns by
            // name, and those exist only after SetGrid binds a list.
            LoadIcons();
            SetGrid();
            LoadGrid();
        }

        private void LoadGrid()
        {
            DetermineValues(Pass.First, 0);
        }

        /// <summary>
        /// Rebuilds the whole list on each call rather than updating rows. maxZtvPassed is used
        /// only on the Other pass.
        /// </summary>
        void DetermineValues(Pass pass, decimal maxZtvPassed)
        {
            inLoad = true;
            ListaZatvaranja.Clear();

            // The master row always sits at index 0. CalcZaZatvaranje receives it as its first
            // argument, and row handle 0 drawing relies on that position.
            ListaZatvaranja.Add(new SKItem
            {
                ID = Master.ID,
                RowType = Tip.Master,
                IDP = Master.IDP,
                VS = Master.VS,
                VSName = Master.VSN,
                ValN = Master.VALN,
                Iznos = Master.IznVal,
                Saldo = Master.SaldoVal,
                SaldoShadow = Master.SaldoVal,
                Opis = Master.Opis,
                BrojDok = Master.BrojDokumenta,
                Ide = 0,
                IDVal = Master.IDVal,
                TecValIzn = Master.TecValIzn
            });

            gv.Columns["IznInMasterValForClose"].Caption = "Iznos zatvaranja " + Master.VALN;
            lblIznosZatvaranja.Text = "Iznos zatvaranja u " + Master.VALN + "  ";

            decimal sum = 0;

            // On the first pass the limit is the absolute master saldo, so it starts at zero or
            // above. A typed amount can be negative.
            decimal maxZatvaranje = Math.Abs(Master.SaldoVal);
            if (pass == Pass.Other)
            {
                maxZatvaranje = maxZtvPassed;
            }
            foreach (var item in Details)
            {
                SKItem det = new SKItem
                {
                    ID = item.ID,
                    RowType = Tip.Detail,
                    IDP = item.IDP,
                    VS = item.VS,
                    VSName = item.VSN,
                    ValN = item.VALN,
                    Iznos = item.IznVal,
                    Saldo = item.SaldoVal,
                    SaldoShadow = item.SaldoVal,
                    Opis = item.Opis,
                    BrojDok = item.BrojDokumenta,
                    Ide = 0,
                    IDVal = item.IDVal,
                    TecValIzn = item.TecValIzn
                };

                // maxZatvaranje is passed by ref and reduced by each detail's share, so details
                // earlier in the list are closed first.
                CalcZaZatvaranje(ListaZatvaranja[0], det, Master, item, ref maxZatvaranje);
                sum += det.IznInMasterValForClose;
                ListaZatvaranja.Add(det);
            }
            gc.DataSource = ListaZatvaranja;

            // Only the first pass writes the text box. The Other pass runs from that text box's
            // own TextChanged, and writing the text there would overwrite what the user typed.
            if (pass == Pass.First)
            {
                maxIznosZatvaranja = sum;
                IznosZatvaranja = maxIznosZatvaranja;
                txtIznosZatvaranja.Text = IznosZatvaranja.ToString("N2");
            }

            inLoad = false;
        }

        /// <summary>
        /// Works out one detail's closing amounts in master currency, detail currency and primary
        /// currency, capped by the remaining limit. Example: master rate 7.5, detail rate 1, detail
        /// saldo 900, remaining 100. That gives 900 in primary currency and 120 in master currency,
        /// which exceeds 100. So the master amount becomes 100, the primary amount 750 and the
        /// detail amount 750, and the remaining limit drops to 0.
        /// </summary>
        private void CalcZaZatvaranje(SKItem master, SKItem det, StvDisp m, StvDisp d, ref decimal maxZatvaranje)
        {
            // Once the limit is used up, later details are returned with no amounts set here.
            if (maxZatvaranje == 0)
            {
                return;
            }

            decimal masterTecajEUR = m.TecValIzn;

            decimal detTecajEUR = d.TecValIzn;

            // When both items are in the primary currency, their stored rates are replaced by 1,
            // so the amounts pass through unchanged.
            if (m.IDVal == d.IDVal && m.IDVal == Cfg.Instance.PrimValID)
            {
                masterTecajEUR = 1;
                detTecajEUR = 1;
            }

            decimal IznInHRKValForClose = d.SaldoVal * detTecajEUR;
            decimal IznInValForClose = d.SaldoVal;

            decimal IznInMasterValForClose = IznInHRKValForClose / masterTecajEUR;
            IznInMasterValForClose = Math.Round(IznInMasterValForClose, 2, MidpointRounding.AwayFromZero);
            // The comparison flips with the limit's sign. A positive limit caps amounts above it,
            // and a negative limit caps amounts below it.
            if (maxZatvaranje > 0 ? IznInMasterValForClose > maxZatvaranje : IznInMasterValForClose < maxZatvaranje)

            {
                IznInHRKValForClose = maxZatvaranje * masterTecajEUR;
                IznInMasterValForClose = maxZatvaranje;

                // The detail-currency amount is derived back from the capped primary amount, so
                // all three amounts describe the same capped value.
                IznInValForClose = IznInHRKValForClose / detTecajEUR;
                IznInValForClose = Math.Round(IznInValForClose, 2, MidpointRounding.AwayFromZero);
            }

            det.IznInMasterValForClose = IznInMasterValForClose;
            det.IznInValForClose = IznInValForClose;
            det.IznInHRKValForClose = Math.Round(IznInHRKValForClose, 2, MidpointRounding.AwayFromZero);
            maxZatvaranje -= IznInMasterValForClose;
        }

        /// <summary>
        /// Derives a signed bound from the master saldo multiplied by iadd and from the detail sum.
        /// Example: saldo -200, iadd 1, sum 150. The product -200 is not positive and 200 exceeds
        /// 150, so the bound is 150. Its sign then differs from the saldo's, so the bound becomes
        /// -150, and it is copied to IznosZatvaranja.
        /// </summary>
        private void GetMaxIznosZatavaranja(decimal sumOfDetailsInMasterVal, int iadd)
        {
            decimal masterValTmp = Master.SaldoVal * iadd;

            if (masterValTmp > 0)
            {
                maxIznosZatvaranja = Master.SaldoVal;
            }
            else
            {
                sumOfDetailsInMasterVal = Math.Abs(sumOfDetailsInMasterVal);
                masterValTmp = Math.Abs(masterValTmp);

                if (masterValTmp > sumOfDetailsInMasterVal)
                {
                    maxIznosZatvaranja = sumOfDetailsInMasterVal;
                }
                else
                {
                    maxIznosZatvaranja = Master.SaldoVal;
                }
                if (Math.Sign(maxIznosZatvaranja) != Math.Sign(Master.SaldoVal))
                {
                    maxIznosZatvaranja *= -1;
                }
            }
            IznosZatvaranja = maxIznosZatvaranja;
        }

        private void SetGrid()
        {
            // Binding an empty SKItem list makes the grid create its columns from SKItem's
            // properties, and the name lookups below depend on those columns.
            gc.DataSource = new BindingList<SKItem>();

            gv.Columns["RowType"].Visible = false;
            gv.Columns["Ide"].Visible = false;
            gv.Columns["SaldoShadow"].Visible = false;
            gv.Columns["Iznos"].Visible = false;
            gv.Columns["IDP"].Visible = false;
            gv.Columns["IDVal"].Visible = false;
            gv.Columns["IznInHRKValForClose"].Visible = false;

            gv.Columns["ID"].Caption = "ID";
            gv.Columns["VS"].Caption = "Vrsta";
            gv.Columns["VSName"].Caption = "Naziv";
            gv.Columns["ValN"].Caption = "Valuta";
            gv.Columns["Iznos"].Caption = "Iznos";
            gv.Columns["SaldoShadow"].Caption = "Stari saldo";
            gv.Columns["Saldo"].Caption = "Saldo";
            gv.Columns["IznInValForClose"].Caption = "Iznos zatvaranja u valuti";
            gv.Columns["IznosDuguje"].Caption = "Duguje";
            gv.Columns["IznosPotrazuje"].Caption = "Potražuje";
            gv.Columns["BrojDok"].Caption = "Dokument";
            gv.Columns["Opis"].Caption = "Opis";
            gv.Columns["Ide"].Caption = "Zatvaranje";
            gv.Columns["TecValIzn"].Caption = "Tečaj EUR";

            gv.Columns["ID"].Width = 70;
            gv.Columns["VS"].Width = 50;
            gv.Columns["VSName"].Width = 80;
            gv.Columns["ValN"].Width = 50;
            gv.Columns["Iznos"].Width = 80;
            gv.Columns["SaldoShadow"].Width = 80;
            gv.Columns["Saldo"].Width = 80;
            gv.Columns["IznInMasterValForClose"].Width = 120;
            gv.Columns["IznInValForClose"].Width = 140;
            gv.Columns["IznosDuguje"].Width = 80;
            gv.Columns["IznosPotrazuje"].Width = 80;
            gv.Columns["BrojDok"].Width = 100;
            gv.Columns["Opis"].Width = 200;
            gv.Columns["Ide"].Width = 100;
            gv.Columns["TecValIzn"].Width = 80;

            // The Ide column shows an image combo from Editors.ZatvaranjeStatus, but the column is
            // hidden above.
            gv.Columns["Ide"].ColumnEdit = Editors.ZatvaranjeStatus(new RepositoryItemImageComboBox());

            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowFooter = true;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsBehavior.Editable = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = true;

            // The footer sums the master-currency closing amounts, which matches the value stored
            // as the bound on the first pass.
            SetSummaryColumn("IznInMasterValForClose", gv);

            DevEx.SetDecFormat(new List<string> { "Saldo", "IznosPotrazuje", "IznosDuguje", "SaldoShadow", "Iznos", "IznInMasterValForClose" }, gv, "N2");
        }

        public static void SetSummaryColumn(string colName, DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            gv.Columns[colName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gv.Columns[colName].SummaryItem.DisplayFormat = "{0:N2}";
        }

        /// <summary>
        /// Parses and range-checks the typed amount, then clears Canceled and closes. Any failure
        /// keeps the form open with focus on the text box.
        /// </summary>
        private void Accept()
        {
            decimal izn = 0;
            if (!decimal.TryParse(this.txtIznosZatvaranja.Text, out izn))
            {
                txtIznosZatvaranja.Focus();
                MessageBox.Show("Morate unijeti broj", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            IznosZatvaranja = izn;
            if (!CheckIznosZatvaranja(IznosZatvaranja))
            {
                return;
            }
            IznosZatvaranja = izn;
            Canceled = false;
            this.Close();
        }

        /// <summary>
        /// The allowed range runs from zero to the signed bound. A bound of 150 gives 0 to 150, and
        /// a bound of -150 gives -150 to 0. A bound of 0 allows only 0.
        /// </summary>
        private bool CheckIznosZatvaranja(decimal iznosZatvaranja)
        {
            decimal minZtv = 0;
            decimal maxZtv = 0;
            if (maxIznosZatvaranja < 0)
            {
                minZtv = maxIznosZatvaranja;
            }
            else
            {
                maxZtv = maxIznosZatvaranja;
            }

            if (iznosZatvaranja < minZtv || iznosZatvaranja > maxZtv)
            {
                txtIznosZatvaranja.Focus();
                MessageBox.Show(string.Format("Iznos zatvaranja mora biti veći od {0:N2} i manji od {1:N2} ", minZtv, maxZtv), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void LoadIcons()
        {
            // Icons are loaded from files in the application graphics folder each time the form
            // loads.
            btnAccept.Image = System.Drawing.Image.FromFile(AppSpecific.GraphicsDir("BigIcons\\ok.png"));
            btnCancel.Image = System.Drawing.Image.FromFile(AppSpecific.GraphicsDir("BigIcons\\del.png"));
        }
    }
}
