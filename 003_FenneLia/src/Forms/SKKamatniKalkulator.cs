/*
 * Calculates interest either on a partner's open items or on a principal entered by hand, as
 * simple or compound interest. When a partner is chosen, each open item due before the "to" date
 * that is not a payment is calculated through `KamataHelper.Obracun`. Each item uses the partner's
 * interest type for its customer or supplier side, and all resulting rows go into one list.
 * Without a partner, the typed principal and due date are used with interest type 0. The grid
 * shows the rows with a footer summary on `Kamata` and a total label, and `Export` saves the grid.
 * One database context is shared by the queries and the validator for the life of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using CALNELIA.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    /// <summary>
    /// Kamatni kalkulator: kamata na otvorene stavke partnera ili na upisanu glavnicu
    /// </summary>
    public partial class SKKamatniKalkulator : XtraFormDialog, IModal
    {
        public Form MainForm { get; set; }

        /// <summary>
        /// `Rec` holds the partner record chosen in the editor. The calculation reads it to choose
        /// the mode.
        /// </summary>
        EditButtonHolder edtPar_;
        FenneLiaVal valMax;
        ValidationEngine val;
        KamataHelper kamHlp = new KamataHelper();
        /// <summary>
        /// This single context serves the validator, the open-item query and the interest lookups.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();

        public SKKamatniKalkulator()
        {
            InitializeComponent();
            SetEvents();
            InitEditors();
            SetValidators();
        }

        private void SetEvents()
        {
            this.Shown += SKKamatniKalkulator_Shown;
            btnIzracun.Click += btnIzracun_Click;
            btnExport.Click += btnExport_Click;
            edtPar.Validated += edtPar_Validated;
        }

        public void InitEditors()
        {
            edtPar_ = new EditButtonHolder(this, edtPar, lblParNaziv, new SrcPartner());
            // Every editor button except Find is hidden. Each button's `Tag` must hold a
            // `ButtonType`.
            foreach (EditorButton b in edtPar_.edt.Properties.Buttons)
                if ((EditButtonHolder.ButtonType)b.Tag != EditButtonHolder.ButtonType.Find) b.Visible = false;
            lblParNaziv.Text = "";
            lblUkupno.Text = "";
        }

        void SKKamatniKalkulator_Shown(object sender, EventArgs e)
        {
            dtDo.DateTime = DateTime.Now.Date;
            // By default, interest on a typed principal starts from a due date one month back.
            dtDospijece.DateTime = DateTime.Now.Date.AddMonths(-1);
            gc.DataSource = new BindingList<KamataItem>();
            SetGrid();
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        void edtPar_Validated(object sender, EventArgs e)
        {
            // With a partner chosen, the principal and due date come from the open items, so the
            // manual fields are disabled.
            bool imaPartnera = edtPar_.Rec is Partner;
            if (!imaPartnera) lblParNaziv.Text = "";
            txtGlavnica.Enabled = !imaPartnera;
            dtDospijece.Enabled = !imaPartnera;
        }

        void SetGrid()
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowFooter = true;
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["Rb"].Caption = "Rb.";
            gv.Columns["Od"].Caption = "Od datuma";
            gv.Columns["Do"].Caption = "Do datuma";
            gv.Columns["Dana"].Caption = "Dana";
            gv.Columns["Glavnica"].Caption = "Glavnica";
            gv.Columns["GlavnicaZaPrikazSlozeniRacun"].Caption = "Glavnica s pripisanom kamatom";
            gv.Columns["Stopa"].Caption = "Stopa %";
            gv.Columns["Kamatnjak"].Caption = "Kamatnjak";
            gv.Columns["Kamata"].Caption = "Kamata";
            gv.Columns["Ukupno"].Caption = "Ukupno";
            gv.Columns["Opis"].Caption = "Dokument";

            gv.Columns["Rb"].Width = 40;
            gv.Columns["Dana"].Width = 50;
            gv.Columns["GlavnicaZaPrikazSlozeniRacun"].Width = 160;
            gv.Columns["Opis"].Width = 150;

            DevEx.SetDateShort(gv.Columns["Od"]);
            DevEx.SetDateShort(gv.Columns["Do"]);
            DevEx.SetDecFormat(new List<string> { "Glavnica", "GlavnicaZaPrikazSlozeniRacun", "Kamata", "Ukupno" }, gv, "N2");
            DevEx.SetDecFormat(new List<string> { "Stopa", "Kamatnjak" }, gv, "N4");
            SKZatvaranjePotvrda.SetSummaryColumn("Kamata", gv);
        }

        void btnIzracun_Click(object sender, EventArgs e)
        {
            // Index 1 of the radio group selects compound interest. Only then is the column
            // showing the principal with added interest made visible.
            bool slozeni = rgRacun.SelectedIndex == 1;
            DateTime doDatuma = dtDo.DateTime.Date;
            List<KamataItem> rows = new List<KamataItem>();
            try
            {
                Partner p = edtPar_.Rec as Partner;
                if (p != null)
                {
                    // Payment, payment-reversal and `VSOK` document types are excluded, so only
                    // debts accrue interest.
                    List<int> vsPlacanja = SKHelper.VSPlacanje.Concat(SKHelper.VSPlacanjeStorno).Concat(SKHelper.VSOK).ToList();
                    var stavke = new SKHelper().GetStvDisp(ctx)
                        .Where(x => x.IDPartner == p.ID && x.IDOKST == (int)Enums.StvStatus.Otvoreno && x.DatDospijeca < doDatuma && !vsPlacanja.Contains(x.VS))
                        .OrderBy(x => x.DatDospijeca).ToList();
                    foreach (var s in stavke)
                    {
                        // Document types 200 to 299 count as the supplier side and all others as
                        // the customer side. For example, 250 is the supplier side and 300 is the
                        // customer side.
                        int dk = s.VS >= 200 && s.VS < 300 ? (int)Enums.DK.Dobavljac : (int)Enums.DK.Kupac;
                        int kamv = kamHlp.GetKAMV(ctx, p.ID, dk);
                        // Interest runs from the day after the due date (due on the 10th means
                        // from the 11th) on the item's balance. `rows.Count` is passed so row
                        // numbering continues across items.
                        rows.AddRange(kamHlp.Obracun(ctx, kamv, s.SaldoVal, s.DatDospijeca.AddDays(1), doDatuma, slozeni, s.BrojDokumenta, rows.Count));
                    }
                }
                else
                {
                    decimal glavnica;
                    // The principal is parsed with the current culture. Text that does not parse
                    // returns focus to the field and stops the calculation.
                    if (!decimal.TryParse(txtGlavnica.Text, out glavnica))
                    {
                        txtGlavnica.Focus();
                        MessageBox.Show("Upišite glavnicu ili izaberite partnera!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    rows = kamHlp.Obracun(ctx, 0, glavnica, dtDospijece.DateTime.Date.AddDays(1), doDatuma, slozeni, "");
                }
            }
            catch (Exception ex)
            {
                // Any error is shown, and the previous results stay in the grid.
                Util.MBoxErr(ex.Message);
                return;
            }

            gc.DataSource = new BindingList<KamataItem>(rows);
            gv.Columns["GlavnicaZaPrikazSlozeniRacun"].Visible = slozeni;
            // The label total is the sum of `Kamata` over all rows, formatted to two decimals.
            lblUkupno.Text = $"Ukupno kamata: {rows.Sum(x => x.Kamata):N2}";
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            DataListHelper lHlp = new DataListHelper(this, Module, null, gc);
            lHlp.Export(Module);
        }

        void SetValidators()
        {
            // Focus may leave a field that fails validation.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            valMax = new FenneLiaVal(ctx);
            ValRules rules = new ValRules();
            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { edtPar, new List<ValItem> { new ValItem(rules.CheckFunc, "", new ValParamObject { CustomFunc = valMax.CheckPartnerAllowNull, Param = new object[] { edtPar_ } }) } }
            });
        }
    }
}
