/*
 * Read-only view of the closing history of one SK item, InboundIDStv. Load builds a header from
 * the Stv row, binds GetPovijest to the grid and applies the shared closing-grid layout. The
 * checkbox shows or hides the currency columns through SKGui.ZtvShowVal, both on load and on
 * change. Double-clicking a data row opens the other item of that closing in its original
 * document.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Povijest zatvaranja jedne stavke SK
    /// </summary>
    public partial class SKZatvaranjePovijest : XtraForm
    {
        public FenneLia.ModelLocal.MenuItem ParentMenu { get; set; }
        public int InboundIDStv { get; set; }

        SKHelper skHlp = new SKHelper();

        public SKZatvaranjePovijest()
        {
            InitializeComponent();
            this.Load += SKZatvaranjePovijest_Load;
            this.KeyDown += SKZatvaranjePovijest_KeyDown;
            chkValShow.CheckedChanged += chkValShow_CheckedChanged;
            gv.DoubleClick += gv_DoubleClick;
            btnClose.Click += btnClose_Click;
        }

        void SKZatvaranjePovijest_Load(object sender, EventArgs e)
        {
            // This context is used only for the header lookup. If the item is not found, the label
            // keeps its designer text.
            var ctx = new FenneLiaEntities();
            Stv s = ctx.Stv.Find(InboundIDStv);
            if (s != null)
            {
                // When the item has no partner, the name part is left empty.
                lblStavka.Text = $"Stavka {s.ID}: {s.VS} {s.BrojDokumenta}  {s.Partner?.Naziv}  iznos {s.IznVal:N2}, saldo {s.SaldoVal:N2}";
            }

            gc.DataSource = skHlp.GetPovijest(InboundIDStv);
            SKGui.SetGridZat(gv);
            SKGui.ZtvShowVal(gv, chkValShow.Checked);
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowIndicator = false;
        }

        void chkValShow_CheckedChanged(object sender, EventArgs e)
        {
            SKGui.ZtvShowVal(gv, chkValShow.Checked);
        }

        void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            // Double clicks outside a data row or cell, such as on headers, empty space or when no
            // row is focused, do nothing.
            if (view.FocusedRowHandle < 0) return;
            GridHitInfo info = view.CalcHitInfo(pt);
            if (!(info.InRow || info.InRowCell)) return;

            // A history row links two items, IDStv and IDStvVeza, and the one that is not the item
            // shown here is opened. For example, when viewing item 10, a row with IDStv 10 and
            // IDStvVeza 25 opens item 25.
            int id = Convert.ToInt32(view.GetFocusedRowCellValue("IDStv"));
            if (id == InboundIDStv)
                id = Convert.ToInt32(view.GetFocusedRowCellValue("IDStvVeza"));
            new ShowOrigDoc(this).ShowStv(id);
        }

        void SKZatvaranjePovijest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
