/*
 * Proposes and carries out automatic closing of items against payments. The caller sets the
 * period, the statement number and the pooled-orders flag. On `Load` the form asks `autoZat` for a
 * proposal and binds it to a grid in which only the `IsEligible` checkbox is editable. Master rows
 * are drawn bold and rows not meant for closing are drawn grey. Confirming with the button or F2
 * hands the whole edited list back to the same `autoZat` object for closing. It then flags
 * `SrcRac` data as changed, reports the count and closes. Escape cancels without changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CALNELIA.Utility;
using FenneLia.Forms.Helper;
using FenneLia.ModelLocal;
using FenneLia.Processors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Automatsko zatvaranje: uplate razdoblja ili izvoda zatvaraju pronađene stavke (prijedlog, potvrda)
    /// </summary>
    public partial class SKAutomatskoZatvaranje : XtraForm
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string BrojIzvoda { get; set; }
        public bool IsZatvaranjeZbirnihNaloga { get; set; }

        /// <summary>
        /// The same instance builds the proposal and later closes it.
        /// </summary>
        SKAutoZatvaranje autoZat = new SKAutoZatvaranje();
        /// <summary>
        /// The grid edits these objects directly, so the `IsEligible` ticks the user sets are what
        /// `Zatvori` receives.
        /// </summary>
        BindingList<StvDispAutoZatv> prijedlog = new BindingList<StvDispAutoZatv>();

        public SKAutomatskoZatvaranje()
        {
            InitializeComponent();
            this.Load += SKAutomatskoZatvaranje_Load;
            this.KeyDown += SKAutomatskoZatvaranje_KeyDown;
            btnZatvori.Click += btnZatvori_Click;
            btnCancel.Click += btnCancel_Click;
            gv.RowCellStyle += gv_RowCellStyle;
        }

        void SKAutomatskoZatvaranje_Load(object sender, EventArgs e)
        {
            int izvod;
            // When `BrojIzvoda` parses as an integer, the label names the statement (for example
            // "12" gives " izvoda 12"). Otherwise, including for null or empty input, it shows the
            // date range. `BrojIzvoda` is still passed unparsed to `Prijedlog`.
            lblUvjet.Text = (IsZatvaranjeZbirnihNaloga ? "Uplate generirane iz zbirnih uplata" : "Uplate") +
                (int.TryParse(BrojIzvoda, out izvod) ? $" izvoda {izvod}" : $" od {From:dd.MM.yyyy} do {To:dd.MM.yyyy}");

            Cursor = Cursors.WaitCursor;
            prijedlog = new BindingList<StvDispAutoZatv>(autoZat.Prijedlog(From, To, BrojIzvoda, IsZatvaranjeZbirnihNaloga));
            gc.DataSource = prijedlog;
            SetGrid();
            Cursor = Cursors.Default;
        }

        void SetGrid()
        {
            SKGui.SetGridLower(gv);
            SKGui.SetIznColor(gv);
            SKGui.ShowVal(gv, false);
            DevEx.ShowGridCols(new List<string> { "DatStavke", "SIFF", "Naziv", "PozivPrim" }, gv);
            gv.OptionsSelection.MultiSelect = false;
            gv.OptionsBehavior.Editable = true;
            // Every column is read-only except `IsEligible`, so the user can only choose which
            // rows to close.
            foreach (GridColumn col in gv.Columns)
                col.OptionsColumn.AllowEdit = col.FieldName == "IsEligible";
            gv.Columns["IsEligible"].Caption = "Zatvori";
            // Visible indexes 0 and 1 put the checkbox and the role column first.
            gv.Columns["IsEligible"].VisibleIndex = 0;
            gv.Columns["ZatvType"].Caption = "Uloga";
            gv.Columns["ZatvType"].VisibleIndex = 1;
        }

        void gv_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Negative handles, such as group rows, have no data row to read.
            if (e.RowHandle < 0) return;
            var tip = (StvDispAutoZatv.AutZatvType)gv.GetRowCellValue(e.RowHandle, "ZatvType");
            if (tip == StvDispAutoZatv.AutZatvType.Master)
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            else if (tip == StvDispAutoZatv.AutZatvType.NotForClosing)
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
        }

        void btnZatvori_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit that is still open, so the last tick is counted in the check
            // below.
            gv.CloseEditor();
            // Closing needs at least one ticked Master row. Ticked rows of any other role are not
            // enough on their own.
            if (!prijedlog.Any(x => x.ZatvType == StvDispAutoZatv.AutZatvType.Master && x.IsEligible))
            {
                MessageBox.Show("Nema izabranih stavaka za zatvaranje!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // `n` is the number that the message below reports as closed items.
            int n = autoZat.Zatvori(prijedlog);
            Cursor = Cursors.Default;
            Cfg.Instance.DirtyScreen(typeof(Data.SrcRac));
            MessageBox.Show("Zatvoreno stavaka: " + n, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        void SKAutomatskoZatvaranje_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Both keys go through `PerformClick`, so keyboard use follows exactly the same
                // path as the buttons.
                case Keys.F2: btnZatvori.PerformClick(); break;
                case Keys.Escape: btnCancel.PerformClick(); break;
            }
        }
    }
}
