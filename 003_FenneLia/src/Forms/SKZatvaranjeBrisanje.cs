/*
 * Deletes closings of one SK item. Load reads the item's history through SKHelper.GetPovijest into
 * items, which is also the grid source. Because of this, checkboxes edited in the grid change
 * those objects directly. In Odabir mode only the Checked column can be edited; in RemoveCheck
 * mode every row is pre-checked and the grid is read-only. Delete counts the checked rows, asks
 * for confirmation, passes the list to SKHelper.BrisiZatvaranje and clears Canceled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.ModelLocal;

namespace FenneLia.Forms
{
    /// <summary>
    /// Brisanje zatvaranja stavke SK
    /// </summary>
    public partial class SKZatvaranjeBrisanje : XtraForm
    {
        /// <summary>
        /// Odabir: gornja stavka, korisnik bira zatvaranja za brisanje.
        /// RemoveCheck: stavka iz donje tablice, brišu se sva njena zatvaranja (bez izbora)
        /// </summary>
        public enum DelMode
        {
            Odabir,
            RemoveCheck
        }

        public DelMode Mode { get; set; }
        public int IDStv { get; set; }
        public bool Canceled { get; set; }

        SKHelper skHlp = new SKHelper();
        List<SKHistItem> items = new List<SKHistItem>();

        public SKZatvaranjeBrisanje()
        {
            InitializeComponent();
            Canceled = true;
            this.Load += SKZatvaranjeBrisanje_Load;
            btnDelete.Click += btnDelete_Click;
            btnCancel.Click += btnCancel_Click;
        }

        void SKZatvaranjeBrisanje_Load(object sender, EventArgs e)
        {
            items = skHlp.GetPovijest(IDStv);
            if (Mode == DelMode.RemoveCheck)
            {
                // All closings are marked before binding, so Delete takes every one of them
                // without the user choosing.
                items.ForEach(x => x.Checked = true);
            }
            gc.DataSource = items;

            SKGui.SetGridZat(gv);
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowIndicator = false;
            if (Mode == DelMode.Odabir)
            {
                gv.Columns["Checked"].Visible = true;
                gv.Columns["Checked"].VisibleIndex = 0;
                // Every column except Checked is made read-only, so the user can only toggle the
                // selection.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gv.Columns)
                    col.OptionsColumn.AllowEdit = col.FieldName == "Checked";
            }
            else
            {
                gv.OptionsBehavior.Editable = false;
            }
            lblStavka.Text = "Zatvaranja stavke " + IDStv;
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited, so its value reaches items before the
            // count.
            gv.CloseEditor();
            int n = items.Count(x => x.Checked);
            if (n == 0)
            {
                MessageBox.Show("Nije izabrano ni jedno zatvaranje!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("Obrisati izabrana zatvaranja (" + n + ")?", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            // The whole list is passed, including unchecked rows.
            skHlp.BrisiZatvaranje(items);
            Canceled = false;
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
