/*
 * Editor for a VAT book entry (Pdv) and its per-rate lines (PdvDet), which are shown in a grid.
 * LoadRecord fills the lookups, then either loads the entry or creates a new one with defaults,
 * and binds the grid to rec.PdvDet. An entry in a fully closed period opens read-only. Editing a
 * line's rate or base recalculates its tax and total, and the grid key handler can delete a line.
 * SaveRecord re-checks the periods, copies partner data, computes the currency amounts per line
 * and sets the header totals as sums of the lines.
 */
using CALNELIA.Validation;
using DevExpress.XtraGrid.Views.Base;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    /// <summary>
    /// Stavka knjige PDV-a (Pdv) s iznosima po stopama (PdvDet). U zaključenom periodu promjena nije dozvoljena.
    /// </summary>
    public partial class PDVEditStavke : FenneLia.Forms.XtraFormEditable
    {
        /// <summary>
        /// Starts as a new entity. In Edit mode it is replaced by the entry loaded from ctx.
        /// </summary>
        Pdv rec = new Pdv();

        public PDVEditStavke()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            gvDet.CellValueChanged += gvDet_CellValueChanged;
            // ObrisiStopu is handed to the base key handler, which decides when it runs.
            gvDet.KeyDown += (s, e) => HandleGridKeyDown(s, e, ObrisiStopu);
        }

        public override void LoadRecord()
        {
            Editors.Ozn("VS", lkpVS, ctx);
            Editors.Ozn("PD", lkpPD, ctx);

            // Periods are loaded first and then wrapped in PdvPerItem in memory, newest first.
            lkpPer.Properties.DataSource = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderByDescending(x => x.DatPoc).ToList()
                .Select(x => new PdvPerItem(x.ID, x.DatPoc, x.DatZav, x.PER)).ToList();
            lkpPer.Properties.ValueMember = "ID";
            lkpPer.Properties.DisplayMember = "Name";

            // The partner lookup shows names; ID is the value written back to the record.
            lkpPartner.Properties.DataSource = ctx.Partner.OrderBy(x => x.Naziv).Select(x => new { x.ID, Name = x.Naziv, x.OIB }).ToList();
            lkpPartner.Properties.ValueMember = "ID";
            lkpPartner.Properties.DisplayMember = "Name";

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Pdv.Find(IDRec);
                lkpPer.EditValue = rec.IDPdvPer;
                lkpVS.EditValue = rec.VS;
                txtBRDK.Text = rec.BRDK;
                dtDatDok.EditValue = rec.DatDok;
                lkpPartner.EditValue = rec.IDPartner;
                lkpPD.EditValue = rec.PD;
                txtVPD.Text = rec.VPD.ToString();
                dtDatPerDojava.EditValue = rec.DatPerDojava;
                // The checkbox is set only for Dojavljen; any other IPD value shows unchecked.
                chkIPD.Checked = rec.IPD == (int)IPD.Dojavljen;
                txtDojavaBr.Text = rec.DojavaBr;
                dtDojavaDat.EditValue = rec.DojavaDat;

                // Only ZatvorenPotpuno locks the entry. A period flagged ZatvorenNakonPrvogProlaza
                // stays editable.
                if (ZakljucenPeriod(rec.IDPdvPer))
                {
                    lblZakljucen.Visible = true;
                    IsReadoOnly = true;
                    DisableButton(Button.Save);
                }
            }
            else
            {
                // A new entry defaults to the latest open period. If there is none, the period
                // stays empty and the LkpNotNull rule forces a choice.
                PdvPer per = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.PER == (int)FlagZatvorenosti.Otvoren)
                    .OrderByDescending(x => x.DatPoc).FirstOrDefault();
                if (per != null)
                {
                    lkpPer.EditValue = per.ID;
                    dtDatPerDojava.EditValue = per.DatPoc;
                }
                txtVPD.Text = "0";
                chkIPD.Checked = true;
                dtDatDok.EditValue = DateTime.Now.Date;
                rec.IDPod = Cfg.Instance.IDPod;
                // New entries use the primary currency at rate 1, so the currency amounts computed
                // on save equal the primary amounts.
                rec.IDVal = Cfg.Instance.PrimValID;
                rec.TecValJed = 1;
                rec.TecValIzn = 1;
                rec.TecValDat = DateTime.Now.Date;
                rec.DatUpis = DateTime.Now.Date;
                ctx.Pdv.Add(rec);
            }

            // The grid edits rec.PdvDet directly, so SaveRecord works on the lines shown.
            gcDet.DataSource = rec.PdvDet;
            SetGridDet();
            if (IsReadoOnly)
            {
                gvDet.OptionsBehavior.Editable = false;
                // The read-only form also hides the new-row line, so no lines can be added.
                gvDet.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            }
        }

        private void SetGridDet()
        {
            gvDet.OptionsView.ShowGroupPanel = false;
            gvDet.OptionsView.ShowFooter = true;
            gvDet.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // All columns are hidden first, so only the four listed are shown, in list order.
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in gvDet.Columns)
                c.Visible = false;

            var cols = new List<string>() { "IDPorezDet", "PrimOsn", "PrimPor", "PrimIzn" };
            var captions = new List<string>() { "Stopa", "Osnovica", "Porez", "Iznos" };
            for (int i = 0; i < cols.Count; i++)
            {
                gvDet.Columns[cols[i]].Visible = true;
                gvDet.Columns[cols[i]].VisibleIndex = i;
                gvDet.Columns[cols[i]].Caption = captions[i];
                gvDet.Columns[cols[i]].Width = 120;
            }
            gvDet.Columns["IDPorezDet"].ColumnEdit = Editors.Porez(ctx);
            // PrimIzn is always computed as base plus tax, so it cannot be edited.
            gvDet.Columns["PrimIzn"].OptionsColumn.AllowEdit = false;
            // Skip(1) leaves out the rate column. Only the three amount columns get sum footers
            // and decimal format.
            foreach (string c in cols.Skip(1))
            {
                gvDet.Columns[c].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDet.Columns[c].SummaryItem.DisplayFormat = "{0:N2}";
            }
            CALNELIA.Utility.DevEx.SetDecFormat(cols.Skip(1).ToList(), gvDet);
        }

        private void gvDet_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            PdvDet d = gvDet.GetRow(e.RowHandle) as PdvDet;
            if (d == null)
                return;

            // Only a rate or base change recalculates the tax. A hand-edited PrimPor is kept, and
            // only the total follows it.
            if (e.Column.FieldName == "IDPorezDet" || e.Column.FieldName == "PrimOsn")
            {
                CachePorItem por;
                // A rate missing from the cache gives rate 0 and therefore tax 0.
                d.PorStopa = Cfg.Instance.Cache.Por.TryGetValue(d.IDPorezDet, out por) ? por.Stopa : 0;
                // Example: base 100.00 at rate 25 gives tax 25.00 and total 125.00. Base 0.50 at
                // 25 gives 0.125, which rounds away from zero to 0.13.
                d.PrimPor = Math.Round(d.PrimOsn * d.PorStopa / 100, 2, MidpointRounding.AwayFromZero);
            }
            d.PrimIzn = d.PrimOsn + d.PrimPor;
            gvDet.RefreshData();
        }

        private void ObrisiStopu()
        {
            PdvDet d = gvDet.GetFocusedRow() as PdvDet;
            if (d == null || IsReadoOnly)
                return;
            // The line leaves the collection. A line already stored (ID not 0) is also removed
            // from ctx so the delete reaches the database.
            rec.PdvDet.Remove(d);
            if (d.ID != 0)
                ctx.PdvDet.Remove(d);
            gvDet.RefreshData();
        }

        private bool ZakljucenPeriod(int idPdvPer)
        {
            PdvPer per = ctx.PdvPer.Find(idPdvPer);
            // An unknown period counts as not closed.
            return per != null && per.PER == (int)FlagZatvorenosti.ZatvorenPotpuno;
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            int idPer = Convert.ToInt32(lkpPer.EditValue);
            // Both the current period and the chosen one are checked, so an entry can be neither
            // moved out of nor into a fully closed period. A new entry has IDPdvPer 0, which finds
            // no period.
            if (ZakljucenPeriod(rec.IDPdvPer) || ZakljucenPeriod(idPer))
            {
                MessageBox.Show("Period je zaključen, promjena nije dozvoljena!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The partner's OIB and country are copied into the entry at save time.
            Partner p = ctx.Partner.Find(Convert.ToInt32(lkpPartner.EditValue));
            PdvPer per = ctx.PdvPer.Find(idPer);

            rec.IDPdvPer = idPer;
            rec.VS = Convert.ToInt32(lkpVS.EditValue);
            rec.BRDK = txtBRDK.Text;
            rec.DatDok = dtDatDok.DateTime.Date;
            rec.IDPartner = p.ID;
            rec.IDPartner_Korp = p.ID;
            rec.OIB = p.OIB;
            rec.IDDrz = p.IDDrz;
            rec.PD = Convert.ToInt32(lkpPD.EditValue);
            rec.VPD = Convert.ToInt32(txtVPD.Text);
            rec.DatPerDojava = dtDatPerDojava.DateTime.Date;
            rec.IPD = chkIPD.Checked ? (int)IPD.Dojavljen : (int)IPD.NijeDojavljen;
            rec.DojavaBr = txtDojavaBr.Text;
            rec.DojavaDat = dtDojavaDat.EditValue == null ? (DateTime?)null : dtDojavaDat.DateTime;
            // A new entry's DatUpis becomes the period start, replacing the date set in
            // LoadRecord.
            if (EditMode == FormEditMode.New)
                rec.DatUpis = per.DatPoc;

            // iznosi u valuti dokumenta prema tečaju stavke
            decimal tec = rec.TecValIzn == 0 ? 1 : rec.TecValIzn;
            foreach (var d in rec.PdvDet)
            {
                d.PrimIzn = d.PrimOsn + d.PrimPor;
                d.PrimIznDok = d.PrimIzn;
                // Example: a rate of 7.5 and a base of 75.00 give a currency base of 10.00. Tax is
                // rounded separately, and the currency total is the sum of the rounded parts.
                d.ValOsn = Math.Round(d.PrimOsn / tec, 2, MidpointRounding.AwayFromZero);
                d.ValPor = Math.Round(d.PrimPor / tec, 2, MidpointRounding.AwayFromZero);
                d.ValIzn = d.ValOsn + d.ValPor;
                d.SysTime = DateTime.Now;
                d.SysUser = Cfg.Instance.IDUsr;
            }
            // Header totals are recomputed as sums over all lines after the line loop, so they
            // match the lines being saved.
            rec.PrimOsn = rec.PdvDet.Sum(x => x.PrimOsn);
            rec.PrimPor = rec.PdvDet.Sum(x => x.PrimPor);
            rec.PrimIzn = rec.PdvDet.Sum(x => x.PrimIzn);
            rec.PrimIznDok = rec.PdvDet.Sum(x => x.PrimIznDok);
            rec.ValOsn = rec.PdvDet.Sum(x => x.ValOsn);
            rec.ValPor = rec.PdvDet.Sum(x => x.ValPor);
            rec.ValIzn = rec.PdvDet.Sum(x => x.ValIzn);

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            this.RecData = rec;
            // List screens are marked dirty before returning true to the base form.
            Cfg.Instance.DirtyScreen(typeof(SrcPdv));
            return true;
        }

        public override void SetValidators()
        {
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules valCustom = new ValRules();

            val = new CALNELIA.Validation.ValidationEngine(this, new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>
            {
                {this.lkpPer, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } },
                {this.lkpVS, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } },
                {this.txtBRDK, new List<ValItem> { new ValItem(valCustom.MinMax, "", new ValParamObject { Min = 1, Max = 50 }) } },
                {this.dtDatDok, new List<ValItem> { new ValItem(valCustom.DataEditNotNull, "", null) } },
                {this.lkpPartner, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } },
                {this.lkpPD, new List<ValItem> { new ValItem(valCustom.LkpNotNull, "", null) } },
                {this.txtVPD, new List<ValItem> { new ValItem(valCustom.IsInt, "", null) } },
                {this.dtDatPerDojava, new List<ValItem> { new ValItem(valCustom.DataEditNotNull, "", null) } }
            });
        }
    }
}
