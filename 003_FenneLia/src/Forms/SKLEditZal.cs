/*
 * Edits the stock rows (`SklZal`) of one inventory (`IDSklInv`) of an organisation. On load it
 * finds the previous inventory of the same organisation. It pairs each row with the matching
 * previous row by item, position and kind to show the previous stock and the surplus or shortage.
 * Only quantity and the two prices are editable, and each edit recomputes the derived cells in
 * memory. Saving writes only changed rows, recomputes their amounts and runs `SKLHelper.CalcZal`.
 * It also copies the new quantity and amounts into the previous row's handed-over fields.
 * `SKLAddRoba` receives the same item list to add goods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Forms
{
    /// <summary>
    /// Uređivanje stavaka stanja/inventure (SklZal): donos, cijene; dodavanje robe kroz SKLAddRoba
    /// </summary>
    public partial class SKLEditZal : XtraForm
    {
        /// <summary>
        /// This context lives for the whole form. The rows found during save are tracked here and
        /// written by one `SaveChanges`.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// This list is shared by reference with `SKLAddRoba`, so rows it adds appear in this grid.
        /// </summary>
        private BindingList<SklZalItem> zalItems = new BindingList<SklZalItem>();

        public string Title { get; set; }
        public SklMod SklMod { get; set; }
        public int IDSklInv { get; set; }
        public int IDOrg { get; set; }
        public DateTime DatStanja { get; set; }

        public SKLEditZal()
        {
            InitializeComponent();
            Load += SKLEditZal_Load;
            btnAdd.Click += BtnAdd_Click;
            btnSave.Click += BtnSave_Click;
            btnClose.Click += BtnClose_Click;
            gv.CellValueChanged += Gv_CellValueChanged;
        }

        private void SKLEditZal_Load(object sender, EventArgs e)
        {
            lblTitle.Text = Title;
            LoadItems();
            SetGrid();
        }

        private void LoadItems()
        {
            // The previous inventory is the one with the highest ID below the current one for the
            // same organisation. It is chosen by ID, not by date.
            SklInv prevInv = ctx.SklInv.Where(x => x.IDOrg == IDOrg && x.ID < IDSklInv).OrderByDescending(x => x.ID).FirstOrDefault();
            // `int.MinValue` marks "no previous inventory", so the next query returns an empty
            // list.
            int idPrevInv = (prevInv == null) ? int.MinValue : prevInv.ID;
            List<SklZal> prevZal = ctx.SklZal.Where(x => x.IDSklInv == idPrevInv).ToList();

            // Inner joins leave out any stock row whose goods or position record is missing.
            var rows = (from z in ctx.SklZal
                        join r in ctx.Roba on z.IDRoba equals r.ID
                        join p in ctx.SklPoz on z.IDSklPoz equals p.ID
                        where z.IDSklInv == IDSklInv
                        orderby r.IDENT
                        select new
                        {
                            z,
                            r.IDENT,
                            r.Naziv,
                            r.JM,
                            r.VKL,
                            p.Poz
                        }).ToList();

            zalItems.Clear();
            foreach (var x in rows)
            {
                // Rows match on goods, position and kind, and the first match wins. With no match,
                // `PrevIDSklZal` is `int.MinValue` and the previous stock counts as 0.
                SklZal prev = prevZal.Where(z => z.IDRoba == x.z.IDRoba && z.IDSklPoz == x.z.IDSklPoz && z.VRSTA == x.z.VRSTA).FirstOrDefault();
                zalItems.Add(new SklZalItem
                {
                    IDSklZal = x.z.ID,
                    PrevIDSklZal = (prev == null) ? int.MinValue : prev.ID,
                    Vrsta = x.z.VRSTA,
                    VrstaN = Cfg.Instance.Cache.GetOzn("VRSTA", x.z.VRSTA),
                    VKL = x.VKL,
                    VKLN = Cfg.Instance.Cache.GetOzn("VKL", x.VKL),
                    IDRoba = x.z.IDRoba,
                    IDENT = x.IDENT,
                    Roba = x.Naziv,
                    JM = Cfg.Instance.Cache.GetOzn("JM", x.JM),
                    IDSklPoz = x.z.IDSklPoz,
                    Pozicija = x.Poz,
                    StanjeProslo = (prev == null) ? 0 : prev.Stanje,
                    Donos = x.z.Donos,
                    VisakManjak = x.z.Donos - ((prev == null) ? 0 : prev.Stanje),
                    PrimCijena = x.z.PrimCijena,
                    PrimDonos = x.z.PrimDonos,
                    SecCijena = x.z.SecCijena,
                    SecDonos = x.z.SecDonos
                });
            }
            gc.DataSource = zalItems;
        }

        private void SetGrid()
        {
            // Only quantity and the two prices can be edited. The amounts and the surplus or
            // shortage are always derived from them.
            List<string> edit = new List<string> { "Donos", "PrimCijena", "SecCijena" };
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in gv.Columns)
            {
                c.OptionsColumn.AllowEdit = edit.Contains(c.FieldName);
            }
            foreach (string c in new List<string> { "IDSklZal", "PrevIDSklZal", "Vrsta", "VKL", "IDRoba", "IDSklPoz" })
            {
                gv.Columns[c].Visible = false;
            }
            // The position column is shown only when the mode's `SKL_IPOZIC` setting converts to
            // true.
            gv.Columns["Pozicija"].Visible = Convert.ToBoolean(SklMod.SKL_IPOZIC);
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["VrstaN"].Caption = "Vrsta";
            gv.Columns["VKLN"].Caption = "Vrsta klase";
            gv.Columns["StanjeProslo"].Caption = "Prošlo stanje";
            gv.Columns["VisakManjak"].Caption = "Višak/manjak";
            gv.Columns["PrimCijena"].Caption = "Cijena " + Cfg.Instance.PrimValName;
            gv.Columns["PrimDonos"].Caption = "Donos " + Cfg.Instance.PrimValName;
            gv.Columns["SecCijena"].Caption = "Cijena " + Cfg.Instance.SecValName;
            gv.Columns["SecDonos"].Caption = "Donos " + Cfg.Instance.SecValName;
            gv.Columns["Roba"].Width = 200;
            DevEx.SetDecFormat(new List<string> { "StanjeProslo", "Donos", "VisakManjak", "PrimDonos", "SecDonos" }, gv);
            DevEx.SetDecFormat(new List<string> { "PrimCijena", "SecCijena" }, gv, "N4");
        }

        private void Gv_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SklZalItem item = gv.GetRow(e.RowHandle) as SklZalItem;
            if (item == null)
            {
                return;
            }
            // The derived values are rounded half away from zero. For example, quantity 3 at price
            // 1.235 gives 3.705, which rounds to 3.71.
            item.VisakManjak = item.Donos - item.StanjeProslo;
            item.PrimDonos = Math.Round(item.Donos * item.PrimCijena, 2, MidpointRounding.AwayFromZero);
            item.SecDonos = Math.Round(item.Donos * item.SecCijena, 2, MidpointRounding.AwayFromZero);
            // The grid is refreshed so the recomputed cells are redrawn.
            gc.RefreshDataSource();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            new SKLAddRoba
            {
                IDOrg = IDOrg,
                IDSklInv = IDSklInv,
                DatStanja = DatStanja,
                zalItems = zalItems
            }.ShowDialog();
            // After the dialog the grid is refreshed to show rows it added to the shared list.
            gc.RefreshDataSource();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Pending cell edits are pushed into the bound item before the comparison below reads
            // it.
            gv.CloseEditor();
            gv.UpdateCurrentRow();
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (SklZalItem item in zalItems)
                {
                    SklZal zal = ctx.SklZal.Find(item.IDSklZal);
                    // Unchanged rows are skipped. Their user stamp and their previous row's
                    // handed-over values stay as they were.
                    if (zal.Donos == item.Donos && zal.PrimCijena == item.PrimCijena && zal.SecCijena == item.SecCijena)
                    {
                        continue;
                    }
                    zal.Donos = item.Donos;
                    zal.PrimCijena = item.PrimCijena;
                    zal.SecCijena = item.SecCijena;
                    // Stored amounts are recomputed from the saved quantity and prices with the
                    // same rounding as in the grid.
                    zal.PrimDonos = Math.Round(item.Donos * item.PrimCijena, 2, MidpointRounding.AwayFromZero);
                    zal.SecDonos = Math.Round(item.Donos * item.SecCijena, 2, MidpointRounding.AwayFromZero);
                    zal.SysTime = DateTime.Now;
                    zal.SysUser = Cfg.Instance.IDUsr;
                    SKLHelper.CalcZal(zal);

                    // prethodno stanje predaje koliko je preuzeto u ovo stanje
                    SklZal prev = (item.PrevIDSklZal == int.MinValue) ? null : ctx.SklZal.Find(item.PrevIDSklZal);
                    // When a previous row exists, it records as handed over exactly what this row
                    // carries in.
                    if (prev != null)
                    {
                        prev.Predano = zal.Donos;
                        prev.PrimPredano = zal.PrimDonos;
                        prev.SecPredano = zal.SecDonos;
                    }
                }
                // One save writes all changed rows together. On failure the error is shown, the
                // form stays open and the tracked changes remain in the context for the next save.
                ctx.SaveChanges();
                Cfg.Instance.DirtyScreen(typeof(SKLPregled));
                Cursor = Cursors.Default;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Util.MBoxErr(ex.Message);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
