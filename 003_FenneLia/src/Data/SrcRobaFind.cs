/*
 * Goods lookup list that reuses SrcRoba with the VKL range opened wide and its own grid layout,
 * sorted by kind and then by SortOrder.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using System.Collections.Generic;

namespace FenneLia.Data
{
    class SrcRobaFind : SrcRoba
    {
        public List<int> AllowedVKL = new List<int>();

        public SrcRobaFind()
        {
            SourceSet = typeof(Roba);

            EditableFormType = typeof(Forms.EditRoba);
           
            // The extremes of int make the VKLFrom–VKLTo range as wide as an int allows.
            VKLFrom = int.MinValue;
            VKLTo = int.MaxValue;

        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["VKL"].Width = 100;
            gv.Columns["VKLN"].Width = 200;
            gv.Columns["IDENT"].Width = 100;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["JM"].Width = 150;
            gv.Columns["KlasNaziv"].Width = 150;
            gv.Columns["VKL"].Caption = "Vrsta";
            gv.Columns["VKLN"].Caption = "Vrsta naziv";
            gv.Columns["IDENT"].Caption = "Šifa";
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["JM"].Caption = "Jedinica mjere";
           
            // The VKL auto-filter matches exact values only, and the rows sort ascending by VKL
            // and then by SortOrder.
            gv.Columns["VKL"].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Equals;
            gv.Columns["VKL"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gv.Columns["SortOrder"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            this.SetGridFilterOperators(gv);
        }
    }
}
