/*
 * Sets up a DevExpress grid for entering the goods lines or the tax lines of an incoming invoice,
 * and computes tax per rate for such an invoice. The SetGrid methods do three things: bind the
 * grid to a fresh, unbound DataTable, generate columns from it, and then style those columns. For
 * this reason gv and gc must be assigned first, and ctxRead must also be set before building the
 * tax grid. RecalcRac walks every invoice line, groups the lines by tax rate into a dictionary
 * supplied by the caller, and converts the amounts. CorrectPorez must then run on that same
 * dictionary to round each rate's tax and push the rounding difference onto one line.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;

namespace FenneLia.Forms.Helper
{
    class RacUlazniHelper
    {
        #region DB
        public FenneLiaEntities ctxRead { get; set; }
        #endregion

        #region GUI
        /// <summary>
        /// View and control that both SetGrid methods configure: the table is assigned to
        /// gc.DataSource and the columns are built and styled on gv, so both must be set before
        /// either method runs.
        /// </summary>
        public GridView gv { get; set; }
        public GridControl gc { get; set; }

        /// <summary>
        /// Builds the goods-entry layout. Clearing the columns first lets the method run again on
        /// the same view without creating duplicate columns. The bottom new-item row lets the user
        /// append lines.
        /// </summary>
        public void SetGrid_UnosRobe()
        {
            gv.Columns.Clear();
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("IDRoba", typeof(int));
            dt.Columns.Add("Rb.", typeof(int));
            dt.Columns.Add("IDENT", typeof(string));
            dt.Columns.Add("Naziv", typeof(string));
            dt.Columns.Add("JM", typeof(string));
            dt.Columns.Add("Kol", typeof(decimal));
            dt.Columns.Add("Cij", typeof(decimal));
            dt.Columns.Add("Iznos", typeof(decimal));
            dt.Columns.Add("Rab", typeof(decimal));
            dt.Columns.Add("Por", typeof(decimal));
            dt.Columns.Add("IznosSPorezom", typeof(decimal));
            dt.Columns.Add("Napomena", typeof(string));
            gc.DataSource = dt;
            // PopulateColumns creates one grid column per DataTable column, named by its field, so
            // every gv.Columns lookup below relies on these exact names, which the Col constants
            // repeat.
            gv.PopulateColumns();

            gv.Columns["ID"].Visible = false;
            gv.Columns["IDRoba"].Visible = false;

            // Running number, name, unit and taxed total are display-only; the user edits code,
            // quantity, price, discount, tax and note.
            NonEditable(Col.Rb);

            NonEditable(Col.Naziv);
            NonEditable(Col.JM);
            NonEditable(Col.IznosSPorezom);

            gv.Columns["Rb."].Width = 30;
            gv.Columns["IDENT"].Width = 100;
            gv.Columns["Naziv"].Width = 300;
            gv.Columns["JM"].Width = 50;
            gv.Columns["Kol"].Width = 80;
            gv.Columns["Cij"].Width = 80;
            gv.Columns["Por"].Width = 80;
            gv.Columns["Rab"].Width = 80;
            gv.Columns["Iznos"].Width = 130;
            gv.Columns["IznosSPorezom"].Width = 130;
            gv.Columns["Napomena"].Width = 200;

            gv.Columns["Rb."].Caption = "Rb.";
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["Naziv"].Caption = "Naziv robe ili usluge";
            gv.Columns["JM"].Caption = "JM";
            gv.Columns["Kol"].Caption = "Količina";
            gv.Columns["Cij"].Caption = "Cijena";
            gv.Columns["Por"].Caption = "Porez %";
            gv.Columns["Rab"].Caption = "Iznos rabata";
            gv.Columns["Iznos"].Caption = "Ukupno";
            gv.Columns["IznosSPorezom"].Caption = "Ukupno s porezom";
            gv.Columns["Napomena"].Caption = "Napomena";

            // Money fields show two decimals; price and quantity show three.
            DevEx.SetDecFormat(new List<string> { "Por", "Iznos", "Rab", "IznosSPorezom" }, gv, "N2");
            DevEx.SetDecFormat(new List<string> { "Cij", "Kol" }, gv, "N3");
        }
        private void NonEditable(string colName) { DevEx.NonEditable(gv, colName); }
       
        /// <summary>
        /// Builds the tax-entry layout on the same pattern as the goods grid. The tax is chosen
        /// through a lookup bound to IDPorezDet, and its rate is kept in a hidden, read-only Stopa
        /// column. Each call builds a new lookup editor and subscribes the handler again.
        /// </summary>
        public void SetGrid_UnosPoreza()
        {
            gv.Columns.Clear();
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("IDPorezDet", typeof(int));
            dt.Columns.Add("Stopa", typeof(int));
            dt.Columns.Add("Osnovica", typeof(decimal));
            dt.Columns.Add("Porez", typeof(decimal));
            dt.Columns.Add("Ukupno", typeof(decimal));
            dt.Columns.Add("Napomena", typeof(string));

            gc.DataSource = dt;
            gv.PopulateColumns();

            // The lookup list is built from ctxRead, so ctxRead must be set before this call.
            RepositoryItemGridLookUpEdit flkpRep = FenneLia.Data.Editors.Porez(ctxRead);
            flkpRep.EditValueChanged += new EventHandler(flkpRep_EditValueChanged);
            flkpRep.NullValuePrompt = "Izaberite porez ...";
            flkpRep.NullText = "Izaberite porez ...";
            gv.Columns["IDPorezDet"].ColumnEdit = flkpRep;

            gv.Columns["Stopa"].OptionsColumn.AllowEdit = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["Stopa"].Visible = false;

            // Ukupno can be neither edited nor focused, so keyboard navigation skips it.
            gv.Columns["Ukupno"].OptionsColumn.AllowEdit = false;
            gv.Columns["Ukupno"].OptionsColumn.AllowFocus = false;
            gv.Columns["Ukupno"].AppearanceCell.BackColor = Color.WhiteSmoke;
            gv.Columns["Ukupno"].AppearanceCell.ForeColor = Color.Green;
            gv.Columns["Ukupno"].AppearanceCell.Font = new Font(gv.Columns["Ukupno"].AppearanceCell.Font, FontStyle.Bold);

            gv.Columns["IDPorezDet"].Width = 150;
            gv.Columns["Stopa"].Width = 80;
            gv.Columns["Osnovica"].Width = 130;
            gv.Columns["Porez"].Width = 130;
            gv.Columns["Ukupno"].Width = 130;
            gv.Columns["Napomena"].Width = 200;

            gv.Columns["IDPorezDet"].Caption = "Porez";
            gv.Columns["Stopa"].Caption = "Stopa %";
            gv.Columns["Osnovica"].Caption = "Osnovica";
            gv.Columns["Porez"].Caption = "Porez";
            gv.Columns["Ukupno"].Caption = "Ukupno";
            gv.Columns["Napomena"].Caption = "Napomena";


            DevEx.SetDecFormat(new List<string> { "Osnovica", "Porez", "Ukupno" }, gv, "N2");
        }

        /// <summary>
        /// Runs on the in-grid lookup editor. It copies the Stopa value of the row focused in the
        /// lookup's dropdown into the hidden Stopa cell of the grid's focused row, so the rate
        /// follows the chosen tax.
        /// </summary>
        void flkpRep_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.GridLookUpEdit editor = sender as DevExpress.XtraEditors.GridLookUpEdit;
            gv.SetFocusedRowCellValue("Stopa", editor.Properties.View.GetRowCellValue(editor.Properties.View.FocusedRowHandle, "Stopa"));
        }

        #endregion

        #region COMPUTE
        /// <summary>
        /// izracun poreza na svakom redu, bez ispravak kuna-deviza (to dolazi nakon)
        /// </summary>
        /// <param name="r"></param>
        public void RecalcRac(RacUlazni r, Dictionary<decimal, PorezItem> porBag)
        {
            // ValOsn je osnovica
            // ValPor je porez
            // ValRab je amount discounta
            // SredjivanjePoreza > obracun poreza ovisno o izabranoj stopi pojedine stavke
            foreach (var ut in r.RacUlazniDet)
            {
                // Groups lines by rate. The first line met with a given rate creates that rate's
                // entry and becomes the line CorrectPorez later adjusts; later lines with the same
                // rate only add to the totals. Entries accumulate in whatever porBag already
                // holds, so passing a dictionary filled by an earlier call counts the lines twice.
                PorezItem porezItem = null;
                if (!porBag.ContainsKey(ut.Stopa))
                {
                    porezItem = new PorezItem() { Kod = "PDV", idPorezDet = ut.IDPorezDet, Stopa = ut.Stopa, RacDetToCorrect = ut };
                    porBag.Add(ut.Stopa, porezItem);
                }
                else
                {
                    porezItem = porBag[ut.Stopa];
                }

                porezItem.SumPorPerLine += ut.ValPor;
                // The tax base is net of discount: ValOsn 100 with ValRab 10 adds 90 to the rate's
                // base.
                porezItem.Osnovica += ut.ValOsn - ut.ValRab;
                porezItem.Porez = 0;

                // izracunat cijene i sve ostalo u KN                
                ut.PrimOsn = decimal.Round(ut.ValOsn * r.TecValIzn, 2, MidpointRounding.AwayFromZero);
                // Each amount is converted with TecValIzn and rounded to two decimals, halves away
                // from zero, before PrimRac is formed, so PrimRac is a sum of rounded parts: with
                // rate 7.5, ValOsn 10.01 gives 75.075, stored as 75.08.
                ut.PrimPor = decimal.Round(ut.ValPor * r.TecValIzn, 2, MidpointRounding.AwayFromZero);
                ut.PrimRab = decimal.Round(ut.ValRab * r.TecValIzn, 2, MidpointRounding.AwayFromZero);
                ut.PrimRac = ut.PrimOsn - ut.PrimRab + ut.PrimPor;

                // izracunat cijene i sve ostalo u DEV     
                ut.SecRac = ut.PrimRac / r.TecSecIzn;
            }
        }
        /// <summary>
        /// zaokruzivanje obracuna poreza nakon sto su razliciti porezi enumerirani
        /// </summary>
        /// <param name="porBag"></param>
        public void CorrectPorez(Dictionary<decimal, PorezItem> porBag)
        {
            /*
             Porez se obracunava za svaku porezni stopu posebno preko ukupne osnovice. 
             Na taj način se dobije najispravnija osnovica za obračun poreza. 
             Obračunati porez se poreznim zakonom zaokružuje pa dolazi i do razlika 
             u odnosu na sumacije porezne osnovice na razini stavke. 
             Ukupna razlika se dodaje na porezni iznos u zadnjoj 
             stavci po toj poreznoj stopi.
            */

            foreach (var porez in porBag.Values)
            {
                // Tax is computed once per rate on the summed base, then rounded. Example at 25%:
                // three lines with a base of 11.11 each carry 2.78 tax apiece (2.7775 rounded),
                // 8.34 in total, while 33.33 / 100 * 25 = 8.3325 rounds to 8.33.
                porez.Porez = decimal.Round(porez.Osnovica / 100 * porez.Stopa, 2, MidpointRounding.AwayFromZero);

                // taj oznacava iznos razlike koji se dodaje na zadnju stavku sa tom poreznom stopom
                var porezRound = porez.Porez - porez.SumPorPerLine;

                // The difference, here -0.01, is stored in ValPorErr and added to ValPor of the
                // line kept for that rate, so the line taxes add up to the per-rate tax. PrimPor
                // and PrimRac from RecalcRac are not recomputed here, and a second call on the
                // same bag would shift ValPor again.
                RacUlazniDet ut = (porez.RacDetToCorrect as RacUlazniDet);
                ut.ValPorErr = porezRound;

                ut.ValPor = ut.ValPor + porezRound;
            }

            return;
        }

        #endregion

        /// <summary>
        /// Field names for the goods-entry grid, matching the DataTable in SetGrid_UnosRobe;
        /// PorStopa and Rabat map to the Por and Rab columns.
        /// </summary>
        public class Col
        {
            public const string Rb = "Rb.";
            public const string Id = "ID";
            public const string IdRoba = "IDRoba";
            public const string Ident = "IDENT";
            public const string Naziv = "Naziv";
            public const string JM = "JM";
            public const string Kol = "Kol";
            public const string Cij = "Cij";
            public const string PorStopa = "Por";
            public const string Rabat = "Rab";
            public const string Iznos = "Iznos";
            public const string IznosSPorezom = "IznosSPorezom";
            public const string Napomena = "Napomena";
        }
    }
}
