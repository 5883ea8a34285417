/*
 * Edits a single item on a partner's ledger card. Items linked to a document (IDVeza set) or
 * already partly closed (saldo differs from amount) keep type, partner, currency and amount
 * locked. This holds both in the editors and in SaveRecord, which recomputes the derived ledger
 * fields only when the amount may change. New items also get company, org unit and zeroed flags,
 * and PostSave marks the ledger list for refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    /// <summary>
    /// Stavka SK (kartica partnera, otvorena stavka)
    /// </summary>
    public partial class EditStv : XtraFormEditable
    {
        FenneLiaVal valMax;
        Stv rec = new Stv();
        EditButtonHolder edtPar_;
        SKHelper skHlp = new SKHelper();
        /// <summary>
        /// Document types offered in the type lookup; SaveRecord treats codes 200 to 299 as
        /// supplier items and the rest as customer items.
        /// </summary>
        static readonly List<int> vsList = new List<int> { 100, 200, 201, 210, 710, 711 };

        public EditStv()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            edtPar_ = new EditButtonHolder(this, edtPar, lblParNaziv, new SrcPartner());
            Editors.OznWithFilter("VS", lkpVS, ctxRead, vsList, FilterType.Includes);
            Editors.Ozn("NP", lkpNP, ctxRead);
            Editors.Val(lkpVal, ctxRead);
            // Balance label stays empty for a new item.
            lblSaldo.Text = "";
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Stv.Find(IDRec);
                lkpVS.EditValue = rec.VS;
                valMax.GetPartner(new ValParamObject() { Val = rec.IDPartner, Param = new object[] { edtPar_ } });
                txtBrojDokumenta.Text = rec.BrojDokumenta;
                dtDatStavke.DateTime = rec.DatStavke;
                dtDatObveze.DateTime = rec.DatObveze;
                dtDatDospijeca.DateTime = rec.DatDospijeca;
                lkpVal.EditValue = rec.IDVal;
                lkpNP.EditValue = rec.NP;
                txtIznos.Text = rec.IznVal.ToString("N2");
                txtOpis.Text = rec.Opis;
                lblSaldo.Text = $"Saldo: {rec.SaldoVal:N2}";

                //stavka dokumenta ili stavka sa zatvaranjima: mijenjaju se samo datumi i opis
                if (rec.IDVeza != null || rec.SaldoVal != rec.IznVal)
                {
                    Util.SetEditorsReadOnly(new List<DevExpress.XtraEditors.BaseEdit>() { lkpVS, edtPar, lkpVal, txtIznos });
                }
            }
            else
            {
                DateTime d = DateTime.Now.Date;
                dtDatStavke.DateTime = d;
                dtDatObveze.DateTime = d;
                dtDatDospijeca.DateTime = d;
                lkpVal.EditValue = Cfg.Instance.PrimValID;
                // New items take the company's primary currency and the payment method from option
                // SK_NacinPlacanja.
                lkpNP.EditValue = Convert.ToInt32(Cfg.Instance.Cache.GetOpc("SK_NacinPlacanja"));
                ctx.Stv.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Evaluated from the stored values before anything is overwritten, matching the
            // read-only condition in LoadRecord.
            bool iznosMijenja = rec.IDVeza == null && rec.SaldoVal == rec.IznVal;

            rec.BrojDokumenta = txtBrojDokumenta.Text.TrimToLen(50);
            rec.DatStavke = dtDatStavke.DateTime.Date;
            rec.DatObveze = dtDatObveze.DateTime.Date;
            rec.DatDospijeca = dtDatDospijeca.DateTime.Date;
            // Term in days from obligation date to due date.
            rec.Rok = (rec.DatDospijeca - rec.DatObveze).Days;
            rec.NP = Convert.ToInt32(lkpNP.EditValue);
            rec.Opis = txtOpis.Text.TrimToLen(50);

            if (iznosMijenja)
            {
                rec.VS = Convert.ToInt32(lkpVS.EditValue);
                // Example: type 201 gives supplier and incoming, while type 100 gives customer and
                // outgoing.
                rec.DK = rec.VS >= 200 && rec.VS < 300 ? (int)DK.Dobavljac : (int)DK.Kupac;
                rec.ITO = rec.DK == (int)DK.Kupac ? (int)ITO.Izlazna : (int)ITO.Ulazna;
                rec.IDP = (int)skHlp.CalcIDP(rec);
                // The ledger account is looked up by number: 120 for customers, 220 for suppliers.
                rec.IDKonto = ctx.Konto.Where(x => x.Konto1 == (rec.DK == (int)DK.Kupac ? "120" : "220")).FirstOrDefault().ID;
                rec.IDPartner = Convert.ToInt32(edtPar_.IDRec);
                rec.IDPartnerKorp = rec.IDPartner;
                Partner p = ctx.Partner.Find(rec.IDPartner);
                rec.SEKTOR = p.SEKTOR;
                rec.IDDrz = p.IDDrz;
                // IZVOZ is 1 when the partner country's class is not 10, otherwise 0.
                rec.IZVOZ = Convert.ToInt32(ctx.Drz.Find(p.IDDrz).DRZKLAS != 10);
                rec.IDVal = Convert.ToInt32(lkpVal.EditValue);
                rec.VRK = 101;

                RacHelper rh = new RacHelper(null, null, ctx, null);
                // Exchange rates are taken at the due date and set on rec before CalcIznos, which
                // works from rec.
                rh.CalcTecajVal(rec, rec.DatDospijeca);
                rh.CalcTecajSec(rec, rec.DatDospijeca);

                rec.IznVal = Convert.ToDecimal(txtIznos.Text);
                // Saldo is reset to the full amount, so the item stays fully open after an amount
                // change.
                rec.SaldoVal = rec.IznVal;
                skHlp.CalcIznos(rec);
                rec.IDOKST = (int)skHlp.CalcIDOKST(rec);
            }

            if (EditMode == FormEditMode.New)
            {
                rec.IDPod = Cfg.Instance.IDPod;
                // New items go to the company's org unit with OJ 0.
                rec.IDOrg = ctx.Org.Where(x => x.OJ == 0 && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault().ID;
                rec.RBT = 0;
                rec.ISCK = 0;
                rec.OPK = 0;
            }
            rec.SysUser = Cfg.Instance.IDUsr;
            rec.SysTime = DateTime.Now;
            this.RecData = rec;
            return true;
        }

        public override void PostSave()
        {
            // Marks the ledger list screen for refresh after every save.
            Cfg.Instance.DirtyScreen(typeof(SrcStv));
        }

        public override void SetValidators()
        {
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules rules = new ValRules();

            val = new ValidationEngine(this, new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>
            {
                { lkpVS, new List<ValItem> { new ValItem(rules.LkpNotNull, "", null) } },
                { edtPar, new List<ValItem> { new ValItem(rules.CheckFunc, "", new ValParamObject { CustomFunc = valMax.CheckPartner, Param = new object[] { edtPar_ } }) } },
                { txtBrojDokumenta, new List<ValItem> { new ValItem(rules.MinMax, "", new ValParamObject { Min = 1, Max = 50 }) } },
                { lkpVal, new List<ValItem> { new ValItem(rules.LkpNotNull, "", null) } },
                { lkpNP, new List<ValItem> { new ValItem(rules.LkpNotNull, "", null) } },
                { txtIznos, new List<ValItem> { new ValItem(rules.IsDecimal, "", null) } },
                { txtOpis, new List<ValItem> { new ValItem(rules.MaxLen, "", new ValParamObject { Max = 50 }) } }
            });
        }
    }
}
