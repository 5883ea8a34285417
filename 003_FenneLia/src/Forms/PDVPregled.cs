/*
 * Shows the VAT items of the period chosen in the lookup in two grids: a summary per book and the
 * detail items, with actions to edit the focused item or open its source document. LoadPeriodi
 * fills the lookup with the company's periods. Setting the lookup's value raises EditValueChanged,
 * which calls Prikazi; Prikazi queries the items through a new context and binds both grids.
 * Column setup runs once after the first bind, because it looks columns up by the names of the
 * bound fields. On activation the grids are requeried only while the SrcPdv type is flagged dirty
 * in Cfg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Forms
{
    /// <summary>
    /// Pregled PDV-a po periodima: zbroj po knjigama i stavke perioda, s prikazom izvornog dokumenta
    /// </summary>
    public partial class PDVPregled : XtraFormDialog, IModal
    {
        /// <summary>
        /// Must be set before the form loads, because Load resets this form's cursor and the edit
        /// and document actions pass it on to the forms they open.
        /// </summary>
        public System.Windows.Forms.Form MainForm { get; set; }
        /// <summary>
        /// Replaced with a new context before each load or refresh, so every query starts from a
        /// new context rather than from entities an earlier query already loaded.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Backs the period lookup, and Prikazi looks the selected ID up here, so a period added in
        /// the database appears only after LoadPeriodi runs again.
        /// </summary>
        List<PdvPerItem> periodi = new List<PdvPerItem>();
        /// <summary>
        /// Set once SetGridColumns has run, so captions, widths and summaries are not applied again
        /// on each refresh.
        /// </summary>
        bool gridPostavljen;

        public PDVPregled()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += PDVPregled_Load;
            this.Activated += PDVPregled_Activated;
            // Reloads the periods before showing. If the restored selection is unchanged,
            // EditValueChanged does not call Prikazi, so the explicit call still refreshes the
            // items.
            btnPrikazi.ItemClick += (s, e) => { LoadPeriodi(); Prikazi(); };
            btnUredi.ItemClick += btnUredi_ItemClick;
            btnDokument.ItemClick += (s, e) => PrikaziDokument();
            gv.DoubleClick += (s, e) => PrikaziDokument();
            lkpPer.EditValueChanged += (s, e) => Prikazi();
        }

        /// <summary>
        /// LoadPeriodi sets the lookup's value, and its EditValueChanged handler then runs the
        /// first Prikazi, so Load needs no direct call.
        /// </summary>
        private void PDVPregled_Load(object sender, EventArgs e)
        {
            var imgList = Cfg.Instance.ButtonImages;
            barMgr.Images = imgList;
            btnPrikazi.ImageIndex = imgList.Images.IndexOfKey("refresh");
            btnUredi.ImageIndex = imgList.Images.IndexOfKey("edit");
            btnDokument.ImageIndex = imgList.Images.IndexOfKey("view");

            LoadPeriodi();
            MainForm.Cursor = Cursors.Default;
        }

        private void PDVPregled_Activated(object sender, EventArgs e)
        {
            // The flag is not cleared here, so each activation requeries for as long as it stays
            // set, for example after PDVZaprimanje marks SrcPdv dirty.
            if (!Cfg.Instance.IsDirty(typeof(SrcPdv)))
                return;
            Prikazi();
        }

        private void LoadPeriodi()
        {
            // The current selection is read before the data source is replaced, so the same period
            // can be selected again after a reload.
            object sel = lkpPer.EditValue;
            ctx = new FenneLiaEntities();
            // Periods are ordered newest first by start date. ToList runs the query before the
            // PdvPerItem constructor is used, because LINQ to Entities cannot translate a
            // constructor with parameters.
            periodi = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderByDescending(x => x.DatPoc).ToList()
                .Select(x => new PdvPerItem(x.ID, x.DatPoc, x.DatZav, x.PER)).ToList();
            lkpPer.Properties.DataSource = periodi;
            lkpPer.Properties.ValueMember = "ID";
            lkpPer.Properties.DisplayMember = "Name";

            // If the old ID is gone or nothing was selected, the newest period is chosen. With no
            // periods, FirstOrDefault gives null and the lookup is left empty.
            if (sel == null || !periodi.Any(x => x.ID == Convert.ToInt32(sel)))
                sel = periodi.Select(x => (object)x.ID).FirstOrDefault();
            lkpPer.EditValue = sel;
        }

        private void Prikazi()
        {
            // Returns without touching the grids when nothing is selected or the ID is not in
            // periodi.
            PdvPerItem per = periodi.Where(x => lkpPer.EditValue != null && x.ID == Convert.ToInt32(lkpPer.EditValue)).FirstOrDefault();
            if (per == null)
                return;

            // ZatvorenPotpuno shows closed and Otvoren shows open; any other PER value shows "not
            // closed".
            lblStatus.Text = per.PER == (int)FlagZatvorenosti.ZatvorenPotpuno ? "Period je zaključen"
                : per.PER == (int)FlagZatvorenosti.Otvoren ? "Period je otvoren" : "Period nije zaključen";

            ctx = new FenneLiaEntities();
            // The inner join to Partner keeps only items whose partner exists. The grouped left
            // joins to the PD and VS code lists keep an item even without a matching name, leaving
            // Knjiga or VSN null. Items are ordered by book, document date and ID.
            var stavke = (from p in ctx.Pdv
                          join par in ctx.Partner on p.IDPartner equals par.ID
                          join pd in ctx.Ozv.Where(x => x.OZN == "PD") on p.PD equals pd.Vri into pdl
                          from pd in pdl.DefaultIfEmpty()
                          join vs in ctx.Ozv.Where(x => x.OZN == "VS") on p.VS equals vs.Vri into vsl
                          from vs in vsl.DefaultIfEmpty()
                          where p.IDPod == Cfg.Instance.IDPod && p.IDPdvPer == per.ID
                          orderby p.PD, p.DatDok, p.ID
                          select new
                          {
                              p.ID,
                              p.PD,
                              Knjiga = pd.Naziv,
                              p.VPD,
                              Partner = par.Naziv,
                              VSN = vs.Naziv,
                              p.BRDK,
                              p.DatDok,
                              p.PrimOsn,
                              p.PrimPor,
                              p.PrimIzn,
                              p.IPD
                          }).ToList();

            // Grouping is done in memory over the loaded items. For example, three items in book 1
            // with VPD 2 become one row with Broj 3 and their three amounts summed.
            gcKnj.DataSource = stavke.GroupBy(x => new { x.PD, x.Knjiga, x.VPD })
                .Select(g => new
                {
                    g.Key.PD,
                    g.Key.Knjiga,
                    g.Key.VPD,
                    Broj = g.Count(),
                    PrimOsn = g.Sum(x => x.PrimOsn),
                    PrimPor = g.Sum(x => x.PrimPor),
                    PrimIzn = g.Sum(x => x.PrimIzn)
                }).ToList();
            gc.DataSource = stavke;

            if (!gridPostavljen)
            {
                SetGridColumns();
                gridPostavljen = true;
            }
        }

        private void SetGridColumns()
        {
            // Both views share the PD, Knjiga, VPD and amount columns, so that setup runs in a
            // loop; each amount column gets a footer sum formatted N2.
            foreach (GridView g in new[] { gvKnj, gv })
            {
                g.OptionsView.ShowGroupPanel = false;
                g.OptionsView.ColumnAutoWidth = false;
                g.OptionsView.ShowFooter = true;
                g.OptionsBehavior.Editable = false;
                g.Columns["PD"].Caption = " ";
                g.Columns["PD"].Width = 40;
                g.Columns["Knjiga"].Caption = "Knjiga";
                g.Columns["Knjiga"].Width = 220;
                g.Columns["VPD"].Caption = "VPD";
                g.Columns["VPD"].Width = 40;
                g.Columns["PrimOsn"].Caption = "Osnovica";
                g.Columns["PrimPor"].Caption = "Porez";
                g.Columns["PrimIzn"].Caption = "Iznos";
                foreach (string c in new[] { "PrimOsn", "PrimPor", "PrimIzn" })
                {
                    g.Columns[c].Width = 110;
                    g.Columns[c].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    g.Columns[c].SummaryItem.DisplayFormat = "{0:N2}";
                }
                DevEx.SetDecFormat(new List<string>() { "PrimOsn", "PrimPor", "PrimIzn" }, g);
            }

            gvKnj.Columns["Broj"].Caption = "Broj stavki";
            // ID is hidden but stays in the data, because FokusiranaStavka reads it from the
            // focused row.
            gv.Columns["ID"].Visible = false;
            gv.Columns["Partner"].Caption = "Partner";
            gv.Columns["Partner"].Width = 200;
            gv.Columns["VSN"].Caption = "Vrsta";
            gv.Columns["BRDK"].Caption = "Dokument";
            gv.Columns["BRDK"].Width = 110;
            gv.Columns["DatDok"].Caption = "Datum dokumenta";
            gv.Columns["IPD"].Caption = "Status";
            gv.Columns["IPD"].ColumnEdit = Editors.IPDStatus(new RepositoryItemImageComboBox());
        }

        /// <summary>
        /// A negative handle means no data row is focused. 0 then serves as "no item" to both
        /// callers.
        /// </summary>
        private int FokusiranaStavka()
        {
            if (gv.FocusedRowHandle < 0)
                return 0;
            return Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
        }

        private void PrikaziDokument()
        {
            int id = FokusiranaStavka();
            if (id == 0)
                return;
            // Opens the source document of the focused VAT item.
            new ShowOrigDoc(MainForm).ShowPdv(id);
        }

        private void btnUredi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Editing needs a focused data row; otherwise the click does nothing.
            int id = FokusiranaStavka();
            if (id == 0)
                return;

            MainForm.Cursor = Cursors.WaitCursor;
            // Opens the item in edit mode with this form's Module and uses the module's code and
            // name for the title.
            var frm = new PDVEditStavke()
            {
                EditMode = FormEditMode.Edit,
                IDRec = id,
                Module = Module,
                MainForm = MainForm,
                Text = Module.PrgCode.ToUpper() + " - " + Module.PrgName,
                StartPosition = FormStartPosition.CenterScreen
            };
            frm.ShowDialog();
            // The items are requeried only when the edit was not canceled, so the grids then show
            // the saved changes.
            if (!frm.Canceled)
                Prikazi();
        }
    }
}
