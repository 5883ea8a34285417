/*
 * Lists and manages the file attachments of one Rac, which IDRac identifies, using the form's own
 * FenneLiaEntities context. Load sets the title from the document type and number, then
 * DisplayData queries the RacPrilog rows for that Rac. Those rows appear in a read-only grid
 * showing the file name, whether the file exists, and the path. Open and delete act on the focused
 * row's ID. Add and delete save to the database at once and then rebuild the grid.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Prilozi računa / ponude (RacPrilog): dodavanje, otvaranje i brisanje datoteka
    /// </summary>
    public partial class EditRacPrilog : DevExpress.XtraEditors.XtraForm
    {
        public int IDRac { get; set; }

        FenneLiaEntities ctx = new FenneLiaEntities();

        public EditRacPrilog()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += EditRacPrilog_Load;
            btnAdd.ItemClick += BtnAdd_ItemClick;
            btnOpen.ItemClick += BtnOpen_ItemClick;
            btnDel.ItemClick += BtnDel_ItemClick;
            gv.DoubleClick += BtnOpen_ItemClick;
        }

        private void EditRacPrilog_Load(object sender, EventArgs e)
        {
            barManager1.Images = Cfg.Instance.ButtonImages;
            btnAdd.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("attach");
            btnOpen.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("actopen");
            btnDel.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("del");
            Rac r = ctx.Rac.Find(IDRac);
            // A Ponuda shows its Broj. Any other VS value shows the number built by
            // SrcRac.FisklaniBroj.
            Text = "Prilozi - " + (r.VS == (int)Enums.VSDoc.Ponuda ? "ponuda " + r.Broj : "račun " + Data.SrcRac.FisklaniBroj(r));
            DisplayData();
        }

        void DisplayData()
        {
            // The first ToList runs the database query, so Path.GetFileName and File.Exists are
            // evaluated in memory for each row. The result is a list of anonymous rows.
            gc.DataSource = ctx.RacPrilog.Where(x => x.IDRac == IDRac).OrderBy(x => x.ID).ToList()
                .Select(x => new { x.ID, Datoteka = Path.GetFileName(x.Path), Postoji = File.Exists(x.Path), x.Path, x.Napomena })
                .ToList();
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["Datoteka"].Width = 200;
            gv.Columns["Postoji"].Width = 50;
            gv.Columns["Path"].Caption = "Putanja";
            gv.Columns["Path"].Width = 300;
        }

        int? FocusedID()
        {
            // A negative handle means no data row is focused, as in an empty grid, so callers get
            // null and do nothing.
            if (gv.FocusedRowHandle < 0)
            {
                return null;
            }
            return Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
        }

        private void BtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Multiselect = true;
            if (od.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (string f in od.FileNames)
            {
                // Only the chosen path is stored, not the file's content. Opening the attachment
                // later depends on the file still being at that path.
                ctx.RacPrilog.Add(new RacPrilog
                {
                    IDRac = IDRac,
                    Path = f,
                    Napomena = "",
                    SysUser = Cfg.Instance.IDUsr,
                    SysTime = DateTime.Now
                });
            }
            ctx.SaveChanges();
            DisplayData();
        }

        private void BtnOpen_ItemClick(object sender, EventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            // The path is read again from ctx by ID and checked on disk again, because the grid's
            // Postoji value was taken at display time.
            string path = ctx.RacPrilog.Find(id).Path;
            if (!File.Exists(path))
            {
                Util.MBoxErr("Datoteka " + path + " ne postoji!");
                return;
            }
            System.Diagnostics.Process.Start(path);
        }

        private void BtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            if (MessageBox.Show("Ukloniti prilog s računa?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // This removes only the RacPrilog database row. The file on disk is left in place.
            ctx.RacPrilog.Remove(ctx.RacPrilog.Find(id));
            ctx.SaveChanges();
            DisplayData();
        }
    }
}
