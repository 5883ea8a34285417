/*
 * Picker dialog listing the Ozv rows that are goods attribute templates, sorted by Naziv.
 * Accepting a row loads that template's AtrValTemplate entries in Sort order and turns them into
 * new DodAtr items with empty values. Callers read Canceled and DodAtrs after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Forms
{
    /// <summary>
    /// Izbor predloška dodatnih atributa robe (EditAtrTemplate); vraća atribute predloška
    /// </summary>
    public partial class DodAtrList : XtraForm
    {
        public bool Canceled { get; set; }

        public List<DodAtr> DodAtrs { get; private set; }

        FenneLiaEntities ctx = new FenneLiaEntities();

        public DodAtrList()
        {
            InitializeComponent();
            // Starts as cancelled, so closing with Cancel or the window frame reports no choice;
            // only Accept clears it.
            Canceled = true;
            DodAtrs = new List<DodAtr>();

            this.Load += DodAtrList_Load;
            btnOk.Click += (s, e) => Accept();
            btnCancel.Click += (s, e) => Close();
            gv.DoubleClick += (s, e) => Accept();
        }

        void DodAtrList_Load(object sender, EventArgs e)
        {
            gc.DataSource = ctx.Ozv.Where(x => x.OZN == SrcAttrTemplate.ATR_TMPL && x.Reserved == SrcAttrTemplate.TIP_ATRIBUTA_Roba)
                .OrderBy(x => x.Naziv)
                .Select(x => new { x.Vri, x.Naziv })
                .ToList();
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.Columns["Vri"].Visible = false;
            gv.Columns["Naziv"].Caption = "Predložak";
        }

        void Accept()
        {
            if (gv.FocusedRowHandle < 0)
            {
                CALNELIA.Utility.Util.MBoxErr("Morate izabrati predložak!");
                return;
            }
            // Vri is hidden but still in the data source, so it gives the template key of the
            // focused row.
            int tmpl = Convert.ToInt32(gv.GetFocusedRowCellValue("Vri"));

            // The first ToList runs the query in the database, and the projection into DodAtr then
            // runs in memory. Each item gets ID -1 and an empty Value, and a null ImportSpec
            // becomes an empty string.
            DodAtrs = ctx.AtrValTemplate.Where(v => v.ATR_TMPL == tmpl).OrderBy(v => v.Sort).ToList()
                .Select(v => new DodAtr
                {
                    ID = -1,
                    Name = v.Name,
                    Value = "",
                    Sort = v.Sort,
                    Column = v.Column,
                    ImportSpec = v.ImportSpec ?? ""
                }).ToList();

            Canceled = false;
            Close();
        }
    }
}
