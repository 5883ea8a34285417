/*
 * Report-parameter control with one radio group that chooses the sort order. Each item's value is
 * a TipSortiranja member, and the first one, BrojRacuna, is selected at start. GetParams sends the
 * chosen member's name for the query, and GetParamsDesc sends its caption for display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.UC
{
    /// <summary>
    /// Dodatni parametar knjige izlaznih računa (PR_KnjigaIFA): sortiranje.
    /// </summary>
    public partial class PRKnjigaIFA : UserControl, IReportParam
    {
        public enum TipSortiranja
        {
            BrojRacuna,
            DatumDospijeca,
            DatumIsporuke,
            NazivPartnera
        }

        public PRKnjigaIFA()
        {
            InitializeComponent();
            rgSort.Properties.Items.Add(new RadioGroupItem(TipSortiranja.BrojRacuna, "Broj računa"));
            rgSort.Properties.Items.Add(new RadioGroupItem(TipSortiranja.DatumDospijeca, "Datum dospijeća"));
            rgSort.Properties.Items.Add(new RadioGroupItem(TipSortiranja.DatumIsporuke, "Datum isporuke"));
            rgSort.Properties.Items.Add(new RadioGroupItem(TipSortiranja.NazivPartnera, "Naziv partnera"));
            rgSort.SelectedIndex = 0;
        }

        private TipSortiranja Sort
        {
            // Casts the radio group's EditValue, which holds the selected item's TipSortiranja
            // value; IsValid guards against it being null.
            get { return (TipSortiranja)rgSort.EditValue; }
        }

        public bool IsValid()
        {
            return rgSort.EditValue != null;
        }

        public Dictionary<string, RepParamFromScreen> GetParams()
        {
            // The value is the enum name, for example "DatumIsporuke", marked ForQuery.
            return new Dictionary<string, RepParamFromScreen>
            {
                { "Sort", new RepParamFromScreen { Value = Sort.ToString(), ParamType = Enums.RepParamFromScreentype.ForQuery } }
            };
        }

        public Dictionary<String, String> GetParamsDesc()
        {
            // Looks the caption up by SelectedIndex, so an item must be selected.
            return new Dictionary<string, string>
            {
                { "Sortiranje", rgSort.Properties.Items[rgSort.SelectedIndex].Description }
            };
        }
    }
}
