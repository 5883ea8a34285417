/*
 * Lists the partners from NotFoundList that were not found in the database, lets the user fix them
 * in a grid and either save the checked ones as new partners or close without saving. On load, the
 * form reads the stored starting code "SK_LastSIFF" and fills the DataTable dt with one row per
 * entry, proposing codes 10 apart. It then marks clashing rows. On save, SiffOccupied and AddToDb
 * share the same Entity Framework context. After saving, the next free code goes back into Opc.
 * Callers read Canceled and modUcitavanja after the dialog closes to decide how to continue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenneLia;
using FenneLia.Data;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLia.ModelLocal;
using FenneLia.Model;
using System.Data.Entity;
using FenneLia.Helper;
using FenneLia.Utility;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

using FenneLia.Forms.Helper;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using FontStyle = System.Drawing.FontStyle;



namespace FenneLia.Forms
{
    public partial class SKNepoznatiPartner : XtraFormDialog
    {
        public enum UcitavanjeMode { BezUpisaPartnera, SaUpisomPartnera }

        /// <summary>
        /// Entries to show; LoadData reads it on Load, so the caller must set it before showing the
        /// form.
        /// </summary>
        public List<PartnerNotFoundEntry> NotFoundList { get; set; }
        /// <summary>
        /// Stays true unless the user picks "load without partners" or AddToDb finishes, so closing
        /// the window any other way reports a cancel.
        /// </summary>
        public bool Canceled = true;

        /// <summary>
        /// Backing table for the grid; its columns are created in SetGrid from the names in Col.
        /// </summary>
        DataTable dt = new DataTable();
        public UcitavanjeMode modUcitavanja = UcitavanjeMode.SaUpisomPartnera;


        RepositoryItemButtonEdit btnFindMjesto = new RepositoryItemButtonEdit();


        public SKNepoznatiPartner()
        {

            InitializeComponent();
            SetEvents();
            // Sizes the form to the primary screen's working area minus 100 pixels in each
            // direction, then centres it.
            this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width - 100, Screen.PrimaryScreen.WorkingArea.Height - 100);
            this.CenterToScreen();
        }





        private void SetEvents()
        {
            this.Load += SKNepoznatiPartner_Load;


            btnAddPartners.ItemClick += BtnAddPartners_ItemClick;
            btnLoad.ItemClick += BtnLoad_ItemClick;
            btnExport.ItemClick += BtnExport_ItemClick;
            btnRefreshSIFF.Click += BtnRefresh_Click;

            btnFindMjesto.Click += BtnFindMjesto_Click;
            gv.RowCellStyle += Gv_RowCellStyle;


        }
        /// <summary>
        /// Closes without touching the database; the caller sees BezUpisaPartnera with Canceled
        /// false.
        /// </summary>
        private void BtnLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            modUcitavanja = UcitavanjeMode.BezUpisaPartnera;
            Canceled = false;
            Close();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshSiff();
        }

        /// <summary>
        /// Renumbers every row from the typed code in steps of 10, e.g. 5000 gives 5000, 5010,
        /// 5020. Every row is checked again, including rows earlier excluded for a bad IBAN or a
        /// taken code. A non-numeric entry leaves the table unchanged.
        /// </summary>
        private void RefreshSiff()
        {
            int siff = 0;
            if (Int32.TryParse(txtLastSiff.Text, out siff))
            {
                foreach (DataRow row in dt.Rows)
                {
                    row["Chk"] = true;
                    row["SIFF"] = siff;
                    siff += 10;
                }

            }
        }



        /// <summary>
        /// Negative handles are group or special rows with no data row, so they are skipped; rows
        /// excluded from saving are drawn in red.
        /// </summary>
        private void Gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            bool chk = Convert.ToBoolean(gv.GetRowCellValue(e.RowHandle, "Chk"));
            if (!chk)
                e.Appearance.ForeColor = Color.Red;

        }

        /// <summary>
        /// Opens the settlement lookup and copies its name, postal code and post office into the
        /// focused row's Mjesto, PTT and PTTNaziv cells; PTT and PTTNaziv are hidden columns.
        /// </summary>
        void FindNaselje()
        {
            Cursor = Cursors.WaitCursor;
            var set = new FindForm();
            set.DataClass = new SrcNas();
            set.MainForm = this;
            set.ShowDialog();
            if (!set.Canceled)
            {
                gv.SetFocusedRowCellValue(Col.Mjesto, set.Row["Naziv"].ToString());
                gv.SetFocusedRowCellValue(Col.PTT, set.Row["PTT"].ToString());
                gv.SetFocusedRowCellValue(Col.PTTNaziv, set.Row["Posta"].ToString());

            }
            Cursor = Cursors.Default;
        }


        private void BtnFindMjesto_Click(object sender, EventArgs e)
        {
            FindNaselje();
        }

        private void BtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataListHelper dh = new DataListHelper(this, Module, null, gc);
            dh.Export(Module);
        }




        /// <summary>
        /// The context is created outside the try so the catch can still pull entity validation
        /// errors from it. If any code clash is found, the dialog stays open so the user can
        /// correct the red rows and press save again.
        /// </summary>
        private void BtnAddPartners_ItemClick(object sender, ItemClickEventArgs e)
        {
            modUcitavanja = UcitavanjeMode.SaUpisomPartnera;
            FenneLiaEntities ctx = new FenneLiaEntities();
            try
            {
                Cursor = Cursors.WaitCursor;
                if (SiffOccupied(ctx))
                {
                    Cursor = Cursors.Default;
                    return;
                }
                AddToDb(ctx);
                Cursor = Cursors.Default;
                Canceled = false;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Util.DisplayError(ex, Util.GetValidationErrors(ctx), Module);
            }
        }

        /// <summary>
        /// Rows with an invalid IBAN are unchecked here, but that alone does not make the method
        /// return true; only a code already present in Partner does. The code is trimmed to 20
        /// characters, the same length AddToDb stores, so the database check matches what would be
        /// written.
        /// </summary>
        private bool SiffOccupied(FenneLiaEntities ctx)
        {
            bool bad_data = false;
            foreach (DataRow row in dt.Rows)
            {
                if (!IBAN.Validate_IBAN_Ino(row["IBAN"].ToString()))
                {
                    row["Chk"] = false;
                    row["Greska"] = "Krivi IBAN!";
                }

                if (Convert.ToBoolean(row["Chk"]))
                {
                    string siff = Util.TrimToLen(row["SIFF"].ToString(), 20);
                    if (ctx.Partner.Any(x => x.SIFF == siff))
                    {
                        row["Chk"] = false;
                        row["Greska"] = "Šifra " + siff + " već postoji  u bazi!";
                        bad_data = true;
                    }
                }
            }
            if (bad_data)
            {
                Util.MBoxErr("Pronađene su partneri koje se ne mogu upisati.\r\nOznačeni su crvenom bojom i isključeni iz upisa.\r\nAko možete uklonite uzrok problema ili ponovo pokrenite Upis!");
                // Rebinds dt so the grid shows the new Chk and Greska values.
                gc.DataSource = dt;
                return true;
            }

            return false;
        }

        private void AddToDb(FenneLiaEntities ctx)
        {
            // Commits any cell still being edited into dt before the rows are read.
            gv.CloseEditor();
            var im = new DataLoader.ImportData();
            // Classification group and organisational unit are looked up once and shared by every
            // new partner.
            int klas_grupa = im.GetPartnerKlas(ctx);
            int org_jedinica = im.GetOrgDefault(Cfg.Instance.IDPod, ctx);
            string last_siff = "";
            foreach (DataRow row in dt.Rows)
            {
                if (Convert.ToBoolean(row["Chk"]))
                {
                    string siff = Util.TrimToLen(row["SIFF"].ToString(), 20);
                    int drzava = Convert.ToInt32(row["Drzava"]);
                    var partner = new FenneLia.Model.Partner();
                    partner.Naziv = Util.TrimToLen(row["Naziv"].ToString(), 100);
                    im.ArrangePartner(partner, klas_grupa, drzava);
                    partner.SIFF = siff;
                    partner.Mjesto = Util.TrimToLen(row["Mjesto"].ToString(), 50);
                    partner.Ulica = Util.TrimToLen(row["Ulica"].ToString(), 50);
                    partner.PTT = Util.TrimToLen(row["PTT"].ToString(), 10);
                    partner.PTTNaziv = Util.TrimToLen(row["PTTNaziv"].ToString(), 50);
                    partner.IDOrg = org_jedinica;
                    partner.TIPPDV = 1;
                    partner.RACPOR = 1;

                    // IBANs are shown with spaces in the grid, so the spaces are stripped before
                    // validating and storing.
                    var iban = row["IBAN"].ToString().Replace(" ", "");
                    if (!IBAN.Validate_IBAN_Ino(iban))
                    {
                        Util.MBoxErr("Preskačem " + partner.Naziv + " neispravan IBAN!");
                        continue;
                    }

                    ctx.Partner.Add(partner);
                    // Every partner added here is written by the single SaveChanges below.
                    partner.PartnerIBAN.Add(new PartnerIBAN { IBAN = iban, Prioritet = 0, SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr });
                    // Tracks the code of the last saved row in table order, not the highest code.
                    last_siff = siff;

                }
            }
            ctx.SaveChanges();
            // Rows 5000, 5010 and 5020 saved gives 5030 as the next starting code.
            SaveLastSiff(last_siff);
        }

        /// <summary>
        /// Order matters: SetGrid creates the columns LoadData fills, and LoadLastSiff must set
        /// txtLastSiff before LoadData parses it.
        /// </summary>
        private void SKNepoznatiPartner_Load(object sender, EventArgs e)
        {
            LoadIcons();
            SetGrid();
            LoadLastSiff();
            LoadData();
        }

        private void LoadLastSiff()
        {
            var ctx = new FenneLiaEntities();
            txtLastSiff.Text = ctx.Opc.Where(x => x.ID == "SK_LastSIFF").FirstOrDefault().Val;
        }
        /// <summary>
        /// Stores the code plus 10 as the next starting value. An empty string (no row saved) or a
        /// non-numeric code fails the parse, so the stored value stays as it was.
        /// </summary>
        private void SaveLastSiff(string siff)
        {
            int i_siff = 0;
            if (Int32.TryParse(siff, out i_siff))
            {
                i_siff += 10;
                FenneLiaEntities ctx = new FenneLiaEntities();
                var opc = ctx.Opc.Where(x => x.ID == "SK_LastSIFF").FirstOrDefault();
                opc.Val = i_siff.ToString();
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// A row starts checked only if its IBAN is valid and is not flagged by IsRacunBanke as a
        /// bank's own account. Proposed codes run from txtLastSiff in steps of 10. The closing
        /// SiffOccupied call can already show the clash message while the form is loading.
        /// </summary>
        private void LoadData()
        {
            var help = new NalogHelper();
            int siff = Convert.ToInt32(txtLastSiff.Text);
            foreach (var p in NotFoundList)
            {
                bool iban_ok = IBAN.Validate_IBAN_Ino(p.IBAN);
                bool iban_banka = !help.IsRacunBanke(p.IBAN);
                iban_ok = iban_ok && iban_banka;

                DataRow row = dt.NewRow();
                FenneLia.Model.Partner par = p.Partner;
                row["Chk"] = iban_ok;
                row["SIFF"] = siff.ToString();
                row["Naziv"] = par.Naziv;
                row["Mjesto"] = par.Mjesto;
                row["Ulica"] = par.Ulica;
                row["Drzava"] = par.IDDrz;
                row["IBAN"] = IBAN.DecorateIBAN(p.IBAN);
                if (!iban_banka)
                {
                    row["Greska"] = "IBAN je vjerojatno prolazni račun banke ili posebni račun!";
                }
                dt.Rows.Add(row);
                siff += 10;
            }

            var ctx = new FenneLiaEntities();
            SiffOccupied(ctx);
        }

        private void SetGrid()
        {
            dt.Columns.Add(Col.Chk, typeof(bool));
            dt.Columns.Add(Col.SIFF, typeof(string));
            dt.Columns.Add(Col.Naziv, typeof(string));
            dt.Columns.Add(Col.Mjesto, typeof(string));
            dt.Columns.Add(Col.Ulica, typeof(string));
            dt.Columns.Add(Col.Drzava, typeof(int));
            dt.Columns.Add(Col.IBAN, typeof(string));
            dt.Columns.Add(Col.PTT, typeof(string));
            dt.Columns.Add(Col.PTTNaziv, typeof(string));
            dt.Columns.Add(Col.Greska, typeof(string));

            gc.DataSource = dt;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;

            // The IBAN comes from the statement and cannot be edited; the grey background marks it
            // as read-only.
            gv.Columns[Col.IBAN].OptionsColumn.AllowEdit = false;
            gv.Columns[Col.IBAN].AppearanceCell.BackColor = Color.WhiteSmoke;
            gv.Columns[Col.Chk].Caption = " ";
            gv.Columns[Col.SIFF].Caption = "Šifra";
            gv.Columns[Col.Naziv].Caption = "Partner";
            gv.Columns[Col.Mjesto].Caption = "Naselje";
            gv.Columns[Col.Ulica].Caption = "Ulica";
            gv.Columns[Col.Drzava].Caption = "Država";
            gv.Columns[Col.IBAN].Caption = "IBAN";
            gv.Columns[Col.Greska].Caption = "Greška";

            gv.Columns[Col.Chk].Width = 20;
            gv.Columns[Col.SIFF].Width = 80;
            gv.Columns[Col.Naziv].Width = 350;
            gv.Columns[Col.Mjesto].Width = 200;
            gv.Columns[Col.Ulica].Width = 200;
            gv.Columns[Col.Drzava].Width = 150;
            gv.Columns[Col.IBAN].Width = 180;
            gv.Columns[Col.Greska].Width = 200;

            gv.Columns[Col.PTT].Visible = false;
            gv.Columns[Col.PTTNaziv].Visible = false;


            gv.Columns[Col.Drzava].ColumnEdit = Editors.GetEditorDrz();
            gv.Columns[Col.Drzava].ShowButtonMode = ShowButtonModeEnum.ShowAlways;

            // Mjesto gets a button editor whose click opens the settlement lookup in FindNaselje.
            gv.Columns[Col.Mjesto].ColumnEdit = btnFindMjesto;
            gv.Columns[Col.Mjesto].ShowButtonMode = ShowButtonModeEnum.ShowAlways;



        }

        /// <summary>
        /// The toolbar icons are found by lower-cased key in the shared image list; the refresh
        /// button image is loaded from a file under the graphics folder.
        /// </summary>
        private void LoadIcons()
        {
            ImageList il = Cfg.Instance.ButtonImages;

            barManager1.Images = il;
            btnAddPartners.ImageIndex = il.Images.IndexOfKey("Save".ToLower());
            btnExport.ImageIndex = il.Images.IndexOfKey("Export".ToLower());
            btnLoad.ImageIndex = il.Images.IndexOfKey("RecInfo".ToLower());
            btnRefreshSIFF.Image = Image.FromFile(AppSpecific.GraphicsDir("Buttons\\Refresh.png"));

        }




    }


    /// <summary>
    /// Column names shared by dt and gv; they must match the literal names used in the row["..."]
    /// indexers in this form.
    /// </summary>
    class Col
    {
        public const string Chk = "Chk";
        public const string SIFF = "SIFF";
        public const string Naziv = "Naziv";
        public const string Mjesto = "Mjesto";
        public const string Ulica = "Ulica";
        public const string Drzava = "Drzava";
        public const string IBAN = "IBAN";
        public const string PTT = "PTT";
        public const string PTTNaziv = "PTTNaziv";
        public const string Greska = "Greska";
    }



}
