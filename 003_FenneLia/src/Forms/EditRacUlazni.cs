/*
 * Edits an incoming invoice whose lines are entered either as goods rows or as tax-rate rows. The
 * rgUnos radio group chooses the mode and is locked once an existing record is loaded. LoadRecord
 * fills the header editors from the record or from defaults, and DisplayDetails rebuilds the
 * grid's DataTable from the stored lines. Each grid edit recalculates its row, then DisplayTotals
 * builds a throwaway RacUlazni from GetDetails and runs Izracunaj to show the sums. SaveRecord
 * replaces the record's lines and recalculates them, then uses NBDojava to settle the typed total
 * and the reported flag. PostSave may then post a reported invoice onward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Processors;
using FenneLia.Validation;
using UCol = FenneLia.Forms.Helper.RacUlazniHelper.Col;

namespace FenneLia.Forms
{
    /// <summary>
    /// Ulazni račun: zaglavlje, stavke robe ili porezni razredi, dojava i ispravak sume (NBDojava)
    /// </summary>
    public partial class EditRacUlazni : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord with the edit context; SetValidators binds its CheckPartner and
        /// DatIspGTDatPla methods, so this instance has to exist before validators are built.
        /// </summary>
        FenneLiaVal valMax;
        /// <summary>
        /// Starts as a new entity; in Edit mode LoadRecord replaces it with the tracked record from
        /// ctx, and in New mode it is added to ctx there.
        /// </summary>
        RacUlazni rec = new RacUlazni();
        /// <summary>
        /// Created in InitEditors and sharing the grid controls and read context; DisplayDetails,
        /// DisplayTotals and Izracunaj all go through it.
        /// </summary>
        RacUlazniHelper hlp;
        EditButtonHolder edtPar_;
        /// <summary>
        /// True while LoadRecord fills editors and the grid, so the radio group, partner and cell
        /// events do not rebuild the grid or totals halfway through loading.
        /// </summary>
        bool inLoad;
        /// <summary>
        /// Guards against re-entry: RecalcRow, RecalcPorezRow and FindRoba write other cells with
        /// SetRowCellValue, which raises CellValueChanged again; without this flag each write would
        /// start a new recalculation.
        /// </summary>
        bool inCalc;

        public EditRacUlazni()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            rgUnos.SelectedIndexChanged += RgUnos_SelectedIndexChanged;
            edtPar.Validated += EdtPar_Validated;
            gv.CellValueChanged += Gv_CellValueChanged;
            gv.InitNewRow += Gv_InitNewRow;
            gv.KeyDown += Gv_KeyDown;
        }

        /// <summary>
        /// Read live from the radio group, so every goods-versus-tax branch in this form follows
        /// the currently selected mode, including how existing grid rows are read back.
        /// </summary>
        UfaUnos Unos
        {
            get { return (UfaUnos)Convert.ToInt32(rgUnos.EditValue); }
        }

        public override void InitEditors()
        {
            // Wraps the partner button editor and its label with a partner search; its Rec is read
            // as a Partner in EdtPar_Validated and SaveRecord.
            edtPar_ = new EditButtonHolder(this, edtPar, lblPar, new SrcPartner());
            Editors.Val(lkpVal, ctxRead);
            Editors.Ozn("NP", lkpNP, ctxRead);
            // The PD lookup only offers the listed codes; New mode defaults it to 1, which is
            // among them.
            Editors.OznWithFilter("PD", lkpPD, ctxRead, new List<int> { 1, 7, 8, 9, 10 }, FilterType.Includes);
            // The helper gets the same grid and view, so its SetGrid_ methods set up
            // gc.DataSource, which DisplayDetails and GetDetails then cast to DataTable.
            hlp = new RacUlazniHelper { ctxRead = ctxRead, gc = gc, gv = gv };
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            inLoad = true;

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.RacUlazni.Find(IDRec);
                // Loads the stored partner into edtPar_ through the Param array.
                valMax.GetPartner(new ValParamObject { Val = rec.IDPartner, Param = new object[] { edtPar_ } });
                txtBroj.Text = rec.Broj;
                lkpVal.EditValue = rec.IDVal;
                lkpNP.EditValue = rec.NP;
                lkpPD.EditValue = rec.PD;
                dtDatIzrade.DateTime = rec.DatIzrade;
                dtDatIsporuke.DateTime = rec.DatIsporuke;
                dtDatUrudzbiranja.DateTime = rec.DatUrudzbiranja;
                dtDatDospijeca.DateTime = rec.DatDospijeca;
                txtModel.Text = rec.Model;
                txtPoziv.Text = rec.Poziv;
                txtIznos.Text = rec.ValRac.ToString("N2");
                memNapomena.Text = rec.Napomena;
                rgUnos.EditValue = rec.UFAUNOS;
                // Locked for an existing invoice: DisplayDetails lays out stored lines according
                // to the mode, so switching would read them in the other grid shape.
                rgUnos.Enabled = false;
            }
            else
            {
                // Adding the new entity to the context up front means SaveRecord only has to fill
                // its fields.
                ctx.RacUlazni.Add(rec);
                lkpNP.EditValue = Convert.ToInt32(Cfg.Instance.Cache.GetOpc("NB_NacinPlacanja"));
                lkpVal.EditValue = Cfg.Instance.PrimValID;
                lkpPD.EditValue = 1;
                dtDatIzrade.DateTime = DateTime.Now.Date;
                dtDatIsporuke.DateTime = DateTime.Now.Date;
                dtDatUrudzbiranja.DateTime = DateTime.Now.Date;
                dtDatDospijeca.DateTime = DateTime.Now.Date;
                txtIznos.Text = 0m.ToString("N2");
                // Setting the mode here does not rebuild the grid, because the radio handler
                // returns while inLoad is true; DisplayDetails below does it once.
                rgUnos.EditValue = (int)UfaUnos.UnosRobe;
            }

            // DisplayDetails runs while inLoad is still set so events from filling the table are
            // ignored; DisplayTotals returns early during load, so it is called only after the
            // flag is cleared.
            DisplayDetails();
            inLoad = false;
            DisplayTotals();

            lblStatus.Text = rec.IDOK == (int)SKL_IDOK.Nedojavljeno ? "Nije dojavljen" : "Dojavljen";
            // Any IDOK other than Nedojavljeno is treated as reported: the form opens read-only
            // and Save is disabled.
            if (rec.IDOK != (int)SKL_IDOK.Nedojavljeno)
            {
                // dojavljeni račun je prenesen u kalkulaciju, novac i KPI
                IsReadoOnly = true;
                DisableButton(Button.Save);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        private void DisplayDetails()
        {
            // The helper prepares the grid layout for the mode; the Rows.Add calls below must list
            // values in the column order it creates.
            if (Unos == UfaUnos.UnosRobe)
            {
                hlp.SetGrid_UnosRobe();
            }
            else
            {
                hlp.SetGrid_UnosPoreza();
            }

            var dt = (DataTable)gc.DataSource;
            // Lines are shown in Rbr order; GetDetails later renumbers them 1..n in grid order.
            foreach (var d in rec.RacUlazniDet.OrderBy(x => x.Rbr))
            {
                if (Unos == UfaUnos.UnosRobe)
                {
                    var rb = ctxRead.Roba.Find(d.IDRoba);
                    // Goods rows show the goods' code, name and unit text looked up from the goods
                    // record, not values stored on the line.
                    dt.Rows.Add(d.ID, d.IDRoba, d.Rbr, rb.IDENT, rb.Naziv, Cfg.Instance.Cache.GetOzn("JM", rb.JM), d.Kol, d.Cijena,
                        d.ValOsn, d.ValRab, d.Stopa, d.ValRac, d.Napomena);
                }
                else
                {
                    // The total column is shown as base plus tax rather than the stored line
                    // ValRac.
                    dt.Rows.Add(d.ID, d.IDPorezDet, d.Stopa, d.ValOsn, d.ValPor, d.ValOsn + d.ValPor, d.Napomena);
                }
            }
            gc.RefreshDataSource();
        }

        private void RgUnos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during loading and before InitEditors has created the helper.
            if (inLoad || hlp == null) return;
            DisplayDetails();
            DisplayTotals();
        }

        private void EdtPar_Validated(object sender, EventArgs e)
        {
            // Only a new invoice takes the partner's currency from Util.PartnerVal; in Edit mode
            // the stored currency is kept.
            if (inLoad || EditMode == FormEditMode.Edit) return;
            if (edtPar_.Rec is Partner p)
            {
                lkpVal.EditValue = Util.PartnerVal(p, ctxRead);
            }
        }

        private void Gv_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            if (Unos == UfaUnos.UnosRobe)
            {
                // Seeds the ordinal with the view's RowCount; GetDetails ignores this column and
                // renumbers lines, so it only affects what is displayed.
                gv.SetRowCellValue(e.RowHandle, UCol.Rb, gv.RowCount);
            }
        }

        private void Gv_KeyDown(object sender, KeyEventArgs e)
        {
            // Read-only (reported) invoices ignore grid keys.
            if (IsReadoOnly) return;
            HandleGridKeyDown(sender, e, () =>
            {
                // A negative handle (no real data row focused) is skipped; after deletion the
                // totals are refreshed, since GetDetails skips rows marked Deleted.
                if (gv.FocusedRowHandle >= 0 &&
                    MessageBox.Show("Obrisati stavku?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    gv.DeleteRow(gv.FocusedRowHandle);
                    DisplayTotals();
                }
            });
        }

        private void Gv_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (inLoad || inCalc) return;
            inCalc = true;
            try
            {
                if (Unos == UfaUnos.UnosRobe)
                {
                    // A changed goods code is resolved first so that RecalcRow sees the quantity
                    // and tax rate FindRoba may fill in.
                    if (e.Column.FieldName == UCol.Ident)
                    {
                        FindRoba(e.RowHandle, Convert.ToString(e.Value).Trim());
                    }
                    RecalcRow(e.RowHandle, e.Column.FieldName);
                }
                else
                {
                    RecalcPorezRow(e.RowHandle, e.Column.FieldName);
                }
            }
            finally
            {
                inCalc = false;
            }
            // Runs after inCalc is cleared; if a recalculation throws, finally still resets the
            // flag but the totals are not refreshed.
            DisplayTotals();
        }

        private decimal Dec(int rowHandle, string col)
        {
            object v = gv.GetRowCellValue(rowHandle, col);
            // Empty cells (null or DBNull) count as 0 in every row formula; a non-numeric value
            // makes Convert throw.
            return v == null || v == DBNull.Value ? 0m : Convert.ToDecimal(v);
        }

        private void FindRoba(int rowHandle, string ident)
        {
            // Exact code match within the current company; only when nothing matches is the search
            // dialog opened.
            Roba rb = ctxRead.Roba.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDENT == ident).FirstOrDefault();
            if (rb == null)
            {
                FindForm frm = new FindForm();
                frm.DataClass = new SrcRoba();
                frm.MainForm = this;
                frm.ShowDialog();
                if (!frm.Canceled)
                {
                    rb = ctxRead.Roba.Find(Convert.ToInt32(frm.Row["ID"]));
                }
            }
            // With no goods found, IdRoba is cleared and the name shows "???"; GetDetails skips
            // rows without IdRoba, so such a row is neither totalled nor saved.
            if (rb == null)
            {
                gv.SetRowCellValue(rowHandle, UCol.IdRoba, DBNull.Value);
                gv.SetRowCellValue(rowHandle, UCol.Naziv, "???");
                return;
            }

            gv.SetRowCellValue(rowHandle, UCol.IdRoba, rb.ID);
            gv.SetRowCellValue(rowHandle, UCol.Ident, rb.IDENT);
            gv.SetRowCellValue(rowHandle, UCol.Naziv, rb.Naziv);
            gv.SetRowCellValue(rowHandle, UCol.JM, Cfg.Instance.Cache.GetOzn("JM", rb.JM));
            // A zero or empty quantity becomes 1 so the row gets an amount at once.
            if (Dec(rowHandle, UCol.Kol) == 0)
            {
                gv.SetRowCellValue(rowHandle, UCol.Kol, 1m);
            }
            // The rate is filled only into an empty cell, so a rate the user already typed is
            // kept.
            if (gv.GetRowCellValue(rowHandle, UCol.PorStopa) == DBNull.Value)
            {
                Tar tar = rb.IDTar == null ? null : ctxRead.Tar.Find(rb.IDTar);
                // Rate comes from the goods' tariff; without one, the cached tax entry named by
                // option IDPorezDet is used.
                decimal stopa = tar != null ? tar.Stopa : Cfg.Instance.Cache.Por[Convert.ToInt32(Cfg.Instance.Cache.GetOpc("IDPorezDet"))].Stopa;
                gv.SetRowCellValue(rowHandle, UCol.PorStopa, stopa);
            }
        }

        /// <summary>
        /// Stavka robe: iznos = količina * cijena (upisani iznos daje cijenu), iznos s porezom nakon rabata
        /// </summary>
        private void RecalcRow(int rowHandle, string col)
        {
            // Example: Kol 3 and Cij 2.50 give Iznos 7.50; with Rabat 0.50 the base is 7.00, and
            // at 25% the row gets 7.00 + 1.75 = 8.75. Typing Iznos 10 with Kol 3 instead sets Cij
            // to 3.3333, rounded to 4 places.
            decimal kol = Dec(rowHandle, UCol.Kol);
            decimal iznos = Dec(rowHandle, UCol.Iznos);
            // With quantity 0 a typed amount cannot give a price, so the else branch recomputes
            // the amount as 0 × price = 0.
            if (col == UCol.Iznos && kol != 0)
            {
                gv.SetRowCellValue(rowHandle, UCol.Cij, decimal.Round(iznos / kol, 4, MidpointRounding.AwayFromZero));
            }
            else
            {
                iznos = decimal.Round(kol * Dec(rowHandle, UCol.Cij), 2, MidpointRounding.AwayFromZero);
                gv.SetRowCellValue(rowHandle, UCol.Iznos, iznos);
            }
            decimal osn = iznos - Dec(rowHandle, UCol.Rabat);
            gv.SetRowCellValue(rowHandle, UCol.IznosSPorezom, osn + decimal.Round(osn * Dec(rowHandle, UCol.PorStopa) / 100, 2, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Porezni razred: porez iz osnovice i stope (upisani porez ostaje kako je na računu)
        /// </summary>
        private void RecalcPorezRow(int rowHandle, string col)
        {
            // Choosing a tax entry copies its rate from the cached tax table.
            if (col == "IDPorezDet")
            {
                object id = gv.GetRowCellValue(rowHandle, "IDPorezDet");
                if (id != null && id != DBNull.Value)
                {
                    gv.SetRowCellValue(rowHandle, "Stopa", Cfg.Instance.Cache.Por[Convert.ToInt32(id)].Stopa);
                }
            }
            decimal osn = Dec(rowHandle, "Osnovica");
            // Tax is recomputed unless the tax cell itself was edited. Example: base 100 at 13%
            // gives Porez 13.00 and Ukupno 113.00; typing 12.99 keeps it and gives 112.99. A later
            // base or rate change overwrites the typed tax.
            if (col != "Porez")
            {
                gv.SetRowCellValue(rowHandle, "Porez", decimal.Round(osn * Dec(rowHandle, "Stopa") / 100, 2, MidpointRounding.AwayFromZero));
            }
            gv.SetRowCellValue(rowHandle, "Ukupno", osn + Dec(rowHandle, "Porez"));
        }

        /// <summary>
        /// Stavke iz tablice; porezni razredi se upisuju na robu poduzeća s najmanjim ID-om (stavka računa mora imati robu)
        /// </summary>
        private List<RacUlazniDet> GetDetails()
        {
            // Reads the DataTable directly, so view sorting or filtering does not change which
            // rows are taken or their order.
            var list = new List<RacUlazniDet>();
            var dt = (DataTable)gc.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows remain in the table with state Deleted until accepted, so they are
                // skipped here.
                if (row.RowState == DataRowState.Deleted) continue;
                var d = new RacUlazniDet { Napomena = row[UCol.Napomena] == DBNull.Value ? "" : row[UCol.Napomena].ToString(), ValPorErr = 0 };
                if (Unos == UfaUnos.UnosRobe)
                {
                    if (row[UCol.IdRoba] == DBNull.Value) continue;
                    d.IDRoba = Convert.ToInt32(row[UCol.IdRoba]);
                    d.Kol = DecVal(row[UCol.Kol]);
                    d.Cijena = DecVal(row[UCol.Cij]);
                    d.Stopa = DecVal(row[UCol.PorStopa]);
                    // Throws when no cached tax entry has this rate; DisplayTotals shows that
                    // message, while SaveRecord lets it propagate.
                    d.IDPorezDet = FindPorezDet(d.Stopa);
                    // The line base is recomputed from quantity and price, not taken from the
                    // Iznos cell. Example: Kol 3 and Cij 3.3333 give 9.9999, which rounds to
                    // 10.00. Tax is then charged on base minus discount.
                    d.ValOsn = decimal.Round(d.Kol * d.Cijena, 2, MidpointRounding.AwayFromZero);
                    d.ValRab = DecVal(row[UCol.Rabat]);
                    d.ValPor = decimal.Round((d.ValOsn - d.ValRab) * d.Stopa / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (row["IDPorezDet"] == DBNull.Value) continue;
                    // Every tax-rate line is attached to the company's goods item with the lowest
                    // ID; First throws if the company has no goods.
                    d.IDRoba = ctxRead.Roba.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderBy(x => x.ID).Select(x => x.ID).First();
                    d.IDPorezDet = Convert.ToInt32(row["IDPorezDet"]);
                    d.Stopa = Cfg.Instance.Cache.Por[d.IDPorezDet].Stopa;
                    // A tax-rate line is stored as quantity 1 at a price equal to the base, with
                    // the tax exactly as entered.
                    d.Kol = 1;
                    d.Cijena = DecVal(row["Osnovica"]);
                    d.ValOsn = d.Cijena;
                    d.ValRab = 0;
                    d.ValPor = DecVal(row["Porez"]);
                }
                // Ordinals are consecutive over the kept rows, so skipped or deleted rows leave no
                // gaps.
                d.Rbr = list.Count + 1;
                list.Add(d);
            }
            return list;
        }

        private static decimal DecVal(object v)
        {
            return v == DBNull.Value ? 0m : Convert.ToDecimal(v);
        }

        private int FindPorezDet(decimal stopa)
        {
            // Several tax entries may share a rate; the one with the highest PORTIP is chosen.
            var por = Cfg.Instance.Cache.Por.Values.Where(x => x.Stopa == stopa).OrderByDescending(x => x.PORTIP).FirstOrDefault();
            if (por == null)
            {
                throw new Exception($"Nema poreza sa stopom {stopa:N2}%!");
            }
            return por.IDPorDet;
        }

        /// <summary>
        /// Porez po stavkama i stopama (ispravak zaokruženja na stavci, kod unosa robe), iznosi u primarnoj i sekundarnoj valuti, sume zaglavlja
        /// </summary>
        internal static void Izracunaj(RacUlazniHelper hlp, RacUlazni r, bool unosRobe)
        {
            // Shared by DisplayTotals, which passes a throwaway record, and SaveRecord, which
            // passes the real one.
            var porBag = new Dictionary<decimal, PorezItem>();
            // The first pass fills porBag keyed by tax rate; in goods mode CorrectPorez then uses
            // those per-rate figures to adjust line taxes for rounding.
            hlp.RecalcRac(r, porBag);
            if (unosRobe)
            {
                hlp.CorrectPorez(porBag);
            }
            foreach (var d in r.RacUlazniDet)
            {
                // Line totals are rebuilt from the possibly corrected tax. In tax-rate mode the
                // typed tax stays as entered.
                d.ValRac = d.ValOsn - d.ValRab + d.ValPor;
            }
            // primarni iznosi nakon ispravka poreza
            hlp.RecalcRac(r, new Dictionary<decimal, PorezItem>());

            // Header sums are plain sums over lines in invoice, primary and secondary currency;
            // only the total is carried into the secondary currency.
            r.ValOsn = r.RacUlazniDet.Sum(x => x.ValOsn);
            r.ValPor = r.RacUlazniDet.Sum(x => x.ValPor);
            r.ValRab = r.RacUlazniDet.Sum(x => x.ValRab);
            r.ValRac = r.RacUlazniDet.Sum(x => x.ValRac);

            r.PrimOsn = r.RacUlazniDet.Sum(x => x.PrimOsn);
            r.PrimPor = r.RacUlazniDet.Sum(x => x.PrimPor);
            r.PrimRab = r.RacUlazniDet.Sum(x => x.PrimRab);
            r.PrimRac = r.RacUlazniDet.Sum(x => x.PrimRac);

            r.SecRac = r.RacUlazniDet.Sum(x => x.SecRac);
        }

        private void DisplayTotals()
        {
            if (inLoad) return;
            try
            {
                // Exchange rates of 1 keep this preview in the invoice currency without looking up
                // real rates.
                var r = new RacUlazni { TecValIzn = 1, TecSecIzn = 1 };
                GetDetails().ForEach(d => r.RacUlazniDet.Add(d));
                Izracunaj(hlp, r, Unos == UfaUnos.UnosRobe);
                // The shown base is net of discount, ValOsn minus ValRab.
                lblUkupno.Text = $"Osnovica: {r.ValOsn - r.ValRab:N2}   Porez: {r.ValPor:N2}   Ukupno: {r.ValRac:N2}";
            }
            catch (Exception ex)
            {
                // Any calculation error, such as a rate with no tax entry or a bad cell value, is
                // shown in place of the totals instead of being thrown.
                lblUkupno.Text = ex.Message;
            }
        }

        public override bool SaveRecord()
        {
            // Commits the open cell editor and current row to the DataTable so GetDetails sees the
            // last typed value.
            gv.CloseEditor();
            gv.UpdateCurrentRow();
            var lines = GetDetails();
            if (lines.Count == 0)
            {
                Util.MBoxErr("Račun nema stavaka!");
                return false;
            }
            // An unparsable amount leaves iznos at 0; the txtIznos IsDecimal validator is what
            // checks the text.
            decimal.TryParse(txtIznos.Text, out decimal iznos);
            var par = (Partner)edtPar_.Rec;

            rec.IDPod = Cfg.Instance.IDPod;
            rec.VS = (int)VSDoc.RacunUlazni;
            rec.IDPartner = par.ID;
            rec.OIB = par.OIB;
            rec.IDDrz = par.IDDrz;
            rec.Broj = txtBroj.Text.Trim();
            rec.DokumDob = rec.Broj;
            rec.IDVal = Convert.ToInt32(lkpVal.EditValue);
            rec.NP = Convert.ToInt32(lkpNP.EditValue);
            rec.VRK = RacHelper.VRK;
            rec.DatIzrade = dtDatIzrade.DateTime.Date;
            rec.DatIsporuke = dtDatIsporuke.DateTime.Date;
            rec.DatUrudzbiranja = dtDatUrudzbiranja.DateTime.Date;
            rec.DatDospijeca = dtDatDospijeca.DateTime.Date;
            // Term in days from issue to due date; for example, issued on the 1st and due on the
            // 31st gives 30.
            rec.Rok = (rec.DatDospijeca - rec.DatIzrade).Days;
            rec.Model = txtModel.Text.Trim();
            rec.Poziv = txtPoziv.Text.Trim();
            rec.Napomena = Util.TrimToLen(memNapomena.Text, 500);
            rec.UFAUNOS = Convert.ToInt32(rgUnos.EditValue);
            rec.VRUFA = (int)VRUFA.NabavaRobe;
            rec.PD = Convert.ToInt32(lkpPD.EditValue);
            rec.VPD = 0;

            // Exchange rates are taken at the issue date and set on rec before Izracunaj and the
            // amount override below use them.
            var rh = new RacHelper(null, null, ctx, null);
            rh.CalcTecajVal(rec, rec.DatIzrade);
            rh.CalcTecajSec(rec, rec.DatIzrade);

            // All stored lines are removed from the context and replaced by the grid's lines, so
            // an edit rewrites every line rather than updating them.
            foreach (var old in rec.RacUlazniDet.ToList())
            {
                ctx.RacUlazniDet.Remove(old);
            }
            rec.RacUlazniDet.Clear();
            foreach (var d in lines)
            {
                d.SysUser = Cfg.Instance.IDUsr;
                d.SysTime = DateTime.Now;
                rec.RacUlazniDet.Add(d);
            }
            Izracunaj(hlp, rec, Unos == UfaUnos.UnosRobe);

            // dojava i ispravak sume: upisani iznos računa prema iznosu stavaka
            var dlg = new NBDojava();
            dlg.lblIznos.Text = iznos.ToString("N2");
            dlg.lblStavke.Text = rec.ValRac.ToString("N2");
            dlg.ShowDialog();
            // On cancel, rec and its lines have already been changed in the tracked context;
            // returning false only stops the save.
            if (dlg.Canceled)
            {
                return false;
            }
            // Keeping a differing typed amount overrides the header totals only. For example,
            // 100.00 at rate 7.5345 gives PrimRac 753.45, and SecRac is PrimRac divided by the
            // secondary rate without rounding, or 0 for a zero rate. Line sums and the header base
            // and tax stay as computed.
            if (dlg.ActionIznos == NBDojava.Iznos.Ostavi && iznos != rec.ValRac)
            {
                rec.ValRac = iznos;
                rec.PrimRac = decimal.Round(iznos * rec.TecValIzn, 2, MidpointRounding.AwayFromZero);
                rec.SecRac = rec.TecSecIzn == 0 ? 0 : rec.PrimRac / rec.TecSecIzn;
            }
            // Marking it reported makes the next LoadRecord open it read-only.
            rec.IDOK = dlg.ActionDojava ? (int)SKL_IDOK.Dojavljeno : (int)SKL_IDOK.Nedojavljeno;

            rec.SysUser = Cfg.Instance.IDUsr;
            rec.SysTime = DateTime.Now;
            RecData = rec;
            return true;
        }

        /// <summary>
        /// Dojavljeni račun ide u saldakonti, PDV i KPI ako su uključene opcije nabave
        /// </summary>
        public override void PostSave()
        {
            // Unreported invoices are not posted anywhere.
            if (rec.IDOK != (int)SKL_IDOK.Dojavljeno) return;

            // Each posting runs only when its option is on and the invoice's link field for it is
            // still empty.
            if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("NB_InvoiceAutomaticSK")) && rec.IDStv == null)
            {
                new SKPreuzimanje().UFAToStv(ctx, rec);
                Cfg.Instance.DirtyScreen(typeof(SrcStv));
            }

            if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("NB_InvoiceAutomaticVAT")) && rec.IDPdv == null)
            {
                var pdv = new PDVPreuzimanje();
                // The VAT period is looked up for the first day of the delivery month; without
                // one, the invoice is not posted to VAT and the user is told.
                PdvPer period = pdv.GetPeriod(Util.NullifyDate(new DateTime(rec.DatIsporuke.Year, rec.DatIsporuke.Month, 1)));
                if (period != null)
                {
                    pdv.UFAToPdv(ctx, rec, period.DatPoc, period.ID);
                    Cfg.Instance.DirtyScreen(typeof(SrcPdv));
                }
                else
                {
                    Util.MBoxInfo("Račun nije zaprimljen u PDV jer nema tekućeg perioda!");
                }
            }

            if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("NB_InvoiceAutomaticKPI")) && rec.IDKpiDet == null)
            {
                // The KPI book is found by issue date; if none exists, an error message asks to
                // open the book for that year.
                int? idKpi = new KPIHelper().FindKpi(rec.DatIzrade);
                if (idKpi != null)
                {
                    new OBKPIPreuzimanje().UFAToKpi(ctx, rec, idKpi.Value);
                    Cfg.Instance.DirtyScreen(typeof(SrcKpiDet));
                }
                else
                {
                    Util.MBoxErr($"KPI - knjiga primitaka i izdataka je postavljena na automatski upis.\r\nNe postoji knjiga KPI za godinu {rec.DatIzrade.Year}!\r\nOtvorite knjigu KPI!");
                }
            }
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            var vr = new ValRules();
            var dic = new ValDictionary();
            dic.Add(edtPar, new ValList { new ValItem(vr.CheckFunc, "", new ValParamObject { CustomFunc = valMax.CheckPartner, Param = new object[] { edtPar_ } }) });
            // Invoice number must be 1 to 50 characters.
            dic.Add(txtBroj, new ValList { new ValItem(vr.MinMax, "", new ValParamObject { Min = 1, Max = 50 }) });
            dic.Add(lkpVal, new ValList { new ValItem(vr.LkpNotNull, "") });
            dic.Add(lkpNP, new ValList { new ValItem(vr.LkpNotNull, "") });
            dic.Add(lkpPD, new ValList { new ValItem(vr.LkpNotNull, "") });
            dic.Add(dtDatIzrade, new ValList { new ValItem(vr.DataEditNotNull, "") });
            dic.Add(dtDatIsporuke, new ValList { new ValItem(vr.DataEditNotNull, "") });
            dic.Add(dtDatUrudzbiranja, new ValList { new ValItem(vr.DataEditNotNull, "") });
            dic.Add(dtDatDospijeca, new ValList
            {
                new ValItem(vr.DataEditNotNull, ""),
                new ValItem(vr.CheckFunc, "", new ValParamObject { CustomFunc = valMax.DatIspGTDatPla, Param = new object[] { dtDatIsporuke, dtDatDospijeca } })
            });
            dic.Add(txtIznos, new ValList { new ValItem(vr.IsDecimal, "") });
            // The 500-character limit matches TrimToLen in SaveRecord.
            dic.Add(memNapomena, new ValList { new ValItem(vr.MaxLen, "", new ValParamObject { Param = new object[] { 500 } }) });
            val = new ValidationEngine(this, dic);
        }
    }
}
