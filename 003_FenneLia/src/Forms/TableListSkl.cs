using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Helper;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Skladišni dokumenti: popis po skladištu, novi dokument u stanju skladišta, brisanje i storno
    /// </summary>
    public class TableListSkl : TableList
    {
        /// <summary>
        /// Selecting an entry in this submenu sets Src.IDOrg, and every later query and button
        /// works on that warehouse.
        /// </summary>
        BarSubItem subSkladiste;
        BarButtonItem btnNoviDok;
        BarButtonItem btnBrisi;
        BarButtonItem btnStorno;

        public TableListSkl()
            : base()
        {
            AddBarButtons();
            this.Load += TableListSkl_Load;
            this.Activated += TableListSkl_Activated;
        }

        SrcSklDok Src { get { return DataClass as SrcSklDok; } }

        void AddBarButtons()
        {
            subSkladiste = new BarSubItem(barMgr, "Skladište");
            // BeginGroup draws a separator before the warehouse submenu.
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, subSkladiste, BarItemPaintStyle.Caption) { BeginGroup = true });
            btnNoviDok = AddBarButton("Novi dokument", "new", BtnNoviDok_ItemClick);
            btnBrisi = AddBarButton("Obriši", "del", BtnBrisi_ItemClick);
            btnStorno = AddBarButton("Storno", "storno", BtnStorno_ItemClick);
        }

        BarButtonItem AddBarButton(string caption, string icon, ItemClickEventHandler handler)
        {
            BarButtonItem b = new BarButtonItem(barMgr, caption);
            b.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey(icon);
            b.ItemClick += handler;
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, b, BarItemPaintStyle.CaptionGlyph));
            return b;
        }

        private void TableListSkl_Load(object sender, EventArgs e)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // Lists only org units of type 4 in the current IDPod that also have a SklMod row,
            // ordered by OJ, so the first entry is the default warehouse.
            var skladista = (from o in ctx.Org
                             join s in ctx.SklMod on o.ID equals s.IDOrg
                             where o.IDPod == Cfg.Instance.IDPod && o.TIPOJ == 4
                             orderby o.OJ
                             select new { o.ID, o.OJ, o.Naziv }).ToList();
            foreach (var s in skladista)
            {
                BarButtonItem item = new BarButtonItem(barMgr, s.OJ + " " + s.Naziv);
                // Each iteration captures its own s, so every menu item keeps its own warehouse
                // ID.
                item.ItemClick += (o, a) => SetSkladiste(s.ID, a.Item.Caption);
                subSkladiste.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            // If there is no warehouse, Src.IDOrg stays unset and no reload happens.
            if (skladista.Count > 0)
            {
                SetSkladiste(skladista[0].ID, skladista[0].OJ + " " + skladista[0].Naziv);
            }
        }

        private void TableListSkl_Activated(object sender, EventArgs e)
        {
            // The dirty flag is cleared before reloading, so one change causes only one reload.
            if (Cfg.Instance.IsDirty(typeof(SklDok)))
            {
                Cfg.Instance.ClearScreen(typeof(SklDok));
                Reload(FormEditMode.Edit, null);
            }
        }

        void SetSkladiste(int idOrg, string caption)
        {
            Src.IDOrg = idOrg;
            subSkladiste.Caption = "Skladište: " + caption;
            Reload(FormEditMode.Edit, null);
        }

        /// <summary>
        /// Stanje skladišta u koje pada datum dokumenta
        /// </summary>
        SklInv Stanje(FenneLiaEntities ctx, DateTime datum)
        {
            // Returns the latest stock state dated on or before the given date. Same-date ties go
            // to the higher ID, and the result is null if none exists.
            return ctx.SklInv.Where(x => x.IDOrg == Src.IDOrg && x.DatStanja <= datum).OrderByDescending(x => x.DatStanja).ThenByDescending(x => x.ID).FirstOrDefault();
        }

        int? FocusedID()
        {
            // A negative handle means no data row is focused.
            if (gv.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate odabrati dokument!");
                return null;
            }
            return Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
        }

        internal void AddSklDok(Form f)
        {
            SKLEditSklDok frm = f as SKLEditSklDok;
            // New documents use the same open-state lookup as BtnNoviDok: SKL_TPS 0 is preferred
            // over 9, then the newest ID. Edited documents use the state that covers the focused
            // row's date.
            SklInv inv = frm.EditMode == FormEditMode.New
                ? new FenneLiaEntities().SklInv.Where(x => x.IDOrg == Src.IDOrg && (x.SKL_TPS == 0 || x.SKL_TPS == 9)).OrderBy(x => x.SKL_TPS).ThenByDescending(x => x.ID).FirstOrDefault()
                : Stanje(new FenneLiaEntities(), Convert.ToDateTime(gv.GetFocusedRowCellValue("DatDokumenta")));
            frm.IDOrg = Src.IDOrg;
            // int.MinValue marks that no stock state was found.
            frm.IDSklInv = (inv == null) ? int.MinValue : inv.ID;
        }

        private void BtnNoviDok_ItemClick(object sender, ItemClickEventArgs e)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            SklInv inv = ctx.SklInv.Where(x => x.IDOrg == Src.IDOrg && (x.SKL_TPS == 0 || x.SKL_TPS == 9)).OrderBy(x => x.SKL_TPS).ThenByDescending(x => x.ID).FirstOrDefault();
            if (inv == null)
            {
                Util.MBoxErr("Skladište nema otvoreno stanje!\r\nStanje se otvara u pregledu stanja skladišta.");
                return;
            }

            // The wait cursor stays on while the modal dialog is open.
            Cursor = Cursors.WaitCursor;
            SKLEditSklDok frm = new SKLEditSklDok
            {
                EditMode = FormEditMode.New,
                MainForm = this,
                Module = Module,
                IDOrg = Src.IDOrg,
                IDSklInv = inv.ID
            };
            frm.ShowDialog();
            Cursor = Cursors.Default;

            SklDok dok = frm.RecData as SklDok;
            // The saved document is focused after the reload only when RecData is a SklDok.
            Reload(FormEditMode.Edit, (dok == null) ? null : (object)dok.ID);
        }

        private void BtnBrisi_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            if (MessageBox.Show("Obrisati dokument " + gv.GetFocusedRowCellDisplayText("Broj") + "?", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            Src.Delete(id.Value);
            Reload(FormEditMode.Edit, null);
        }

        private void BtnStorno_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            if (MessageBox.Show("Stornirati dokument " + gv.GetFocusedRowCellDisplayText("Broj") + "?", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            FenneLiaEntities ctx = new FenneLiaEntities();
            SklInv inv = Stanje(ctx, ctx.SklDok.Find(id.Value).DatDokumenta);
            if (inv == null)
            {
                Util.MBoxErr("Nema stanja skladišta za datum dokumenta!");
                return;
            }

            // Storno fills newID through ref. It is read only when Storno returns true.
            int newID = int.MinValue;
            Cursor = Cursors.WaitCursor;
            bool ok = new SKLHelper(ctx).Storno(id.Value, ref newID, inv.ID, Src.IDOrg);
            Cursor = Cursors.Default;
            if (ok)
            {
                Reload(FormEditMode.Edit, newID);
            }
        }
    }
}
