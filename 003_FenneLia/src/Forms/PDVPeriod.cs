/*
 * Lists the PDV periods of the current Cfg.Instance.IDPod in a grid and lets the user open the
 * next period, close or reopen the focused one, or add a period through a separate dialog. One
 * FenneLiaEntities context serves the whole form. The open, close and reopen actions each create
 * or load a PdvPer, set its PER flag and audit fields, call SaveChanges and then DisplayData to
 * rebuild the grid. In the shown code a period moves from Otvoren to ZatvorenNakonPrvogProlaza
 * when the next period is opened, and then to ZatvorenPotpuno when it is closed. Reopening moves
 * it from ZatvorenPotpuno back to ZatvorenNakonPrvogProlaza.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Linq;
using FenneLia.Model;
using FenneLia.Data;
using CALNELIA.Utility;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using FenneLia.Enums;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

namespace FenneLia.Forms
{
    public partial class PDVPeriod : XtraFormDialog, IModal
    {
        public System.Windows.Forms.Form MainForm { get; set; }
        /// <summary>
        /// Every query, Find and SaveChanges goes through this one context, so entities loaded by
        /// Find are tracked here and their edits are written by the next SaveChanges.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();

        public PDVPeriod()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent has created the buttons they
            // hook.
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += PDVPeriod_Load;
            btnOpen.ItemClick += btnOpen_ItemClick;
            btnClose.ItemClick += btnClose_ItemClick;
            btnUnlock.ItemClick += btnOtkljucaj_ItemClick;
            btnOpenAfter.ItemClick += BtnOpenAfter_ItemClick;
        }

        private void BtnOpenAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog's result is not checked; the grid is reloaded either way so anything the
            // dialog saved appears.
            PDVDodajPeriodNaknadno period = new PDVDodajPeriodNaknadno();
            period.ShowDialog();
            DisplayData();
        }

        private void btnOtkljucaj_ItemClick(object sender, ItemClickEventArgs e)
        {
            OtkljucajPeriod();
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZakljuciPeriod();
        }

        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OtvoriPeriod();
        }

        private void PDVPeriod_Load(object sender, EventArgs e)
        {
            LoadIcons();
            DisplayData();
        }

        private void OtvoriPeriod()
        {
            // Period length in months, 1 for monthly and 3 for quarterly processing, used below to
            // compute DatZav.
            int periodKvartala = 1;
            OBRTIP obrPDV = (OBRTIP)Convert.ToInt32(Cfg.Instance.Cache.GetOpc("PD_OBRPDV")); // PDV se obrađuje ili mjesečno ili kvartalno
            if (obrPDV == OBRTIP.Kvartalni) periodKvartala = 3;

            PdvPer pdv = new PdvPer();

            // tmpDate is the previous month. Quarterly opening passes only when it is month 3, 6,
            // 9 or 12: run in April, tmpDate is March and 3 % 3 == 0 passes; run in May, 4 % 3 ==
            // 1 shows the error.
            DateTime tmpDate = DateTime.Now.AddMonths(-1);
            if (tmpDate.Month % 3 != 0 && obrPDV == OBRTIP.Kvartalni)
            {
                Util.MBoxErr("Ne može se otvoriti kvartalni period!\r\nZa otvaranje kvartala prošli mjesec mora biti djeljiv sa 3!");
                return;
            }

            //ako ne postoji niti jedan period to jest ako je prvi put otvoren PDV period
            if (ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).Count() == 0)
            {
                // The first ever period starts in the month after tmpDate, i.e. the current month.
                // Run in January, tmpDate is December of the previous year, so prviMjesec becomes
                // 13 and is rolled to 1 with godina incremented.
                int prviMjesec = tmpDate.Month + 1;
                int godina = tmpDate.Year;
                if (prviMjesec == 13)
                {
                    prviMjesec = 1; godina++;
                }

                pdv.DatPoc = Util.NullifyDate(new DateTime(godina, prviMjesec, 1));
                // Last day of the span: a quarterly period starting on the 1st of month 4 ends on
                // the day before the 1st of month 7, the last day of month 6.
                pdv.DatZav = Util.NullifyDate(pdv.DatPoc.AddMonths(periodKvartala).AddDays(-1));
            }
            else
            {
                // The newest period still in state Otvoren is the one being succeeded; without
                // one, nothing can be opened.
                PdvPer currPeriod = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.PER == (int)FlagZatvorenosti.Otvoren)
                    .OrderByDescending(x => x.DatPoc).FirstOrDefault();

                if (currPeriod == null)
                {
                    MessageBox.Show("Nema tekućeg perioda!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Blocks a second opening while the open period already starts on the first day of
                // the current month.
                if (currPeriod.DatPoc == new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1))
                {
                    MessageBox.Show("Period za ovaj mjesec je već otvoren!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A period that has started is superseded. The new period begins the day after its
                // DatZav, so periods stay contiguous with no gap. An open period starting in the
                // future is rejected instead.
                if (currPeriod.DatPoc < DateTime.Now)
                {
                    
                        // This change to the tracked currPeriod is saved together with the new row
                        // by the single SaveChanges below.
                        currPeriod.PER = (int)FlagZatvorenosti.ZatvorenNakonPrvogProlaza;
                        pdv.DatPoc = currPeriod.DatZav.AddDays(1);
                        pdv.DatZav = Util.NullifyDate(pdv.DatPoc.AddMonths(periodKvartala).AddDays(-1));
                   
                }

                else
                {
                    MessageBox.Show("Ne može otvaranje novog PDV perioda jer period već postoji!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }



            // Fields common to both branches, filled only after a start and end date have been
            // decided.
            pdv.IDPod = Cfg.Instance.IDPod;
            pdv.OtvPrimDat = DateTime.Now;
            pdv.OtvPrimIDUsr = Cfg.Instance.IDUsr;
            pdv.PER = (int)FlagZatvorenosti.Otvoren;
            pdv.SysUser = Cfg.Instance.IDUsr;
            pdv.SysTime = DateTime.Now;

            ctx.PdvPer.Add(pdv);
            ctx.SaveChanges();

            DisplayData();
            Cfg.Instance.DirtyScreen(typeof(PdvPer));
        }


        private void OtkljucajPeriod()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gvPer.FocusedRowHandle < 0)
                return;

            // The hidden ID column still sits in the data source, so its value identifies the row
            // for Find.
            PdvPer per = ctx.PdvPer.Find(gvPer.GetFocusedRowCellValue("ID"));
            if (per.PER != (int)FlagZatvorenosti.ZatvorenPotpuno)
            {
                MessageBox.Show("Period nije zaključen, pa se ne može ni ponovo otvarati!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Reopening returns the period to ZatvorenNakonPrvogProlaza rather than Otvoren, so
            // ZakljuciPeriod can close it again, and records who reopened it in the OtvSec fields.
            per.PER = (int)FlagZatvorenosti.ZatvorenNakonPrvogProlaza;
            per.OtvSecDat = DateTime.Now;
            per.OtvSecIDUsr = Cfg.Instance.IDUsr;
            per.SysUser = Cfg.Instance.IDUsr;
            per.SysTime = DateTime.Now;
            ctx.SaveChanges();

            DisplayData();
            // DisplayData replaces the DataSource, which loses focus; the row is found again by
            // ID.
            gvPer.FocusedRowHandle = gvPer.LocateByValue("ID", per.ID);
        }

        private void ZakljuciPeriod()
        {
            if (gvPer.FocusedRowHandle < 0)
                return;

            PdvPer per = ctx.PdvPer.Find(gvPer.GetFocusedRowCellValue("ID"));
            if (per.PER == (int)FlagZatvorenosti.ZatvorenPotpuno)
            {
                MessageBox.Show("Period je već zaključen!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only ZatvorenNakonPrvogProlaza can be closed, so a period still in Otvoren is turned
            // away until opening the next period moves it on.
            if (per.PER != (int)FlagZatvorenosti.ZatvorenNakonPrvogProlaza)
            {
                MessageBox.Show("Može se zaključiti samo otvoreni period!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            per.PER = (int)FlagZatvorenosti.ZatvorenPotpuno;
            per.ZatDat = DateTime.Now;
            per.ZatIDUsr = Cfg.Instance.IDUsr;
            per.SysUser = Cfg.Instance.IDUsr;
            per.SysTime = DateTime.Now;
            ctx.SaveChanges();

            DisplayData();
            gvPer.FocusedRowHandle = gvPer.LocateByValue("ID", per.ID);
        }

        private void DisplayData()
        {
            // Three left joins to Usr keep periods that have no reopen or close user, with the
            // matching names left null. OtvSecIDUsr and ZatIDUsr are compared as int?, so u2.ID
            // and u3.ID are cast to match. PER is selected twice: hidden as PER, and shown through
            // the editor as Status.
            var q = from p in ctx.PdvPer
                    join u1 in ctx.Usr on p.OtvPrimIDUsr equals u1.ID into u1l
                    from u1 in u1l.DefaultIfEmpty()
                    join u2 in ctx.Usr on p.OtvSecIDUsr equals (int?)u2.ID into u2l
                    from u2 in u2l.DefaultIfEmpty()
                    join u3 in ctx.Usr on p.ZatIDUsr equals (int?)u3.ID into u3l
                    from u3 in u3l.DefaultIfEmpty()
                    where p.IDPod == Cfg.Instance.IDPod
                    orderby p.DatPoc descending
                    select new
                    {
                        p.ID,
                        p.PER,
                        p.DatPoc,
                        p.DatZav,
                        Status = p.PER,
                        p.OtvPrimDat,
                        p.OtvSecDat,
                        p.ZatDat,
                        PrimUsr = u1.Naziv,
                        SecUsr = u2.Naziv,
                        ThirdUsr = u3.Naziv
                    };

            // SetGridColumns addresses columns by the anonymous property names above, so renaming
            // a property there breaks the lookups.
            gcPer.DataSource = q.ToList();
            SetGridColumns(gvPer);
        }

        private void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsBehavior.Editable = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["PER"].Visible = false;

            gv.Columns["DatPoc"].Width = 120;
            gv.Columns["DatZav"].Width = 120;
            gv.Columns["Status"].Width = 200;
            gv.Columns["OtvPrimDat"].Width = 130;
            gv.Columns["OtvSecDat"].Width = 130;
            gv.Columns["ZatDat"].Width = 130;
            gv.Columns["PrimUsr"].Width = 130;
            gv.Columns["SecUsr"].Width = 130;
            gv.Columns["ThirdUsr"].Width = 130;

            gv.Columns["DatPoc"].Caption = "Početak perioda";
            gv.Columns["DatZav"].Caption = "Kraj perioda";
            gv.Columns["Status"].Caption = "Status";
            gv.Columns["OtvPrimDat"].Caption = "Kreirano";
            gv.Columns["OtvSecDat"].Caption = "Ponovo otvoreno";
            gv.Columns["ZatDat"].Caption = "Zaključeno";
            gv.Columns["PrimUsr"].Caption = "Kreirao";
            gv.Columns["SecUsr"].Caption = "Ponovo otvorio";
            gv.Columns["ThirdUsr"].Caption = "Zaključio";

            // Status holds the raw PER integer; the image combo editor decides how each value is
            // displayed.
            gv.Columns["Status"].ColumnEdit = Editors.PdvStatus(new RepositoryItemImageComboBox());
            gv.Columns["DatPoc"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            DevEx.SetDateFormat(gv.Columns["OtvPrimDat"]);
            DevEx.SetDateFormat(gv.Columns["OtvSecDat"]);
            DevEx.SetDateFormat(gv.Columns["ZatDat"]);
        }

        private void LoadIcons()
        {
            var imgList = Cfg.Instance.ButtonImages;
            barMgr.Images = imgList;

            // Keys are looked up in lowercase; a missing key gives -1 and the button shows no
            // image. btnOpen and btnOpenAfter share the same icon.
            btnOpen.ImageIndex = imgList.Images.IndexOfKey("ReportPP".ToLower());
            btnClose.ImageIndex = imgList.Images.IndexOfKey("PDVClose".ToLower());
            btnUnlock.ImageIndex = imgList.Images.IndexOfKey("FISOdjava".ToLower());
            btnOpenAfter.ImageIndex = imgList.Images.IndexOfKey("ReportPP".ToLower());
        }
    }
}
