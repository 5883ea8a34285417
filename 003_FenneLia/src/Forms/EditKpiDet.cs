/*
 * Edits one KpiDet entry: a year lookup, an entry type, date, description, a document reference
 * and two columns of amounts (received and issued) with computed totals. LoadRecord fills the
 * lookups and either loads the existing entity from ctx or adds the fresh rec to it, locking the
 * form for a closed book or an IDOK of 1. The entry type decides which column is editable, and
 * every type change or leave of an amount box recomputes both totals through SumAll. SaveRecord
 * re-sums, checks the date against the chosen year and the book's state, then copies every control
 * into rec and exposes it through RecData.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using CALNELIA.Validation;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using FenneLia.Model;
using FenneLia.Validation;
using System.Linq;

#endregion

namespace FenneLia.Forms
{
    public partial class EditKpiDet : XtraFormEditable
    {
        /// <summary>
        /// Valiadcijski objekt.
        /// </summary>
        private FenneLiaVal valMax;

        /// <summary>
        /// Entity record.
        /// </summary>
        private KpiDet rec = new KpiDet();

        public EditKpiDet()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because they reference the
            // designer-created controls; the two total boxes are disabled and get no handler.
            SetEvents();
        }


        private void SetEvents()
        {
            txtPrimGot.LostFocus += Txt_LostFocus;
            txtPrimNar.LostFocus += Txt_LostFocus;
            txtPrimTrans.LostFocus += Txt_LostFocus;
            txtPrimPdv.LostFocus += Txt_LostFocus;

            txtIzdGot.LostFocus += Txt_LostFocus;
            txtIzdNar.LostFocus += Txt_LostFocus;
            txtIzdTrans.LostFocus += Txt_LostFocus;
            txtIzdCl33.LostFocus += Txt_LostFocus;
            txtIzdPdv.LostFocus += Txt_LostFocus;

            lkpKPISts.EditValueChanged += LkpKPISts_EditValueChanged;
            

        }

        /// <summary>
        /// Enables the received column when the type's display text contains "PRIM" in any case,
        /// otherwise the issued column. The following SumAll then zeroes the boxes of the disabled
        /// column.
        /// </summary>
        private void LkpKPISts_EditValueChanged(object sender, EventArgs e)
        {
            bool Open = true;

            if (lkpKPISts.Text.ToUpper().Contains("PRIM"))
            {
                Open = false;
            }

            foreach(var itm2 in Prim)
            {
                itm2.Enabled = !Open;
            }

            foreach (var itm in Izd)
            {
                itm.Enabled = Open;
            }

            // Recomputing here makes the totals drop the amounts of the column that just became
            // disabled.
            SumAll();


        }

        private void Txt_LostFocus(object sender, EventArgs e)
        {
            SumAll();
        }

        /// <summary>
        /// The year lookup is filled with a flag that differs between New and other modes before
        /// any value is assigned to it.
        /// </summary>
        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);


            if (EditMode == FormEditMode.New)
            {
                Data.Editors.KPI(lkpIDKPI, ctx, false);
            }
            else
            {
                Data.Editors.KPI(lkpIDKPI, ctx, true);
            }

            Data.Editors.Ozn("KPITip", lkpKPISts, ctx);



            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.KpiDet.Find(IDRec);

                // Only informs the user that the entry is linked to an invoice; editing continues,
                // and SaveRecord clears both links.
                if(rec.IDRac != null)
                {
                    Util.MBoxInfo("Podaci su preuzeti iz izlaznog računa!");
                }

                if (rec.IDRacUlazni != null)
                {
                    Util.MBoxInfo("Podaci su preuzeti iz ulaznog računa!");
                }

                lkpIDKPI.EditValue  = rec.IDKpi;
                // Assigning the type raises LkpKPISts_EditValueChanged, which runs SumAll before
                // the amount boxes below are filled; the totals shown then come straight from the
                // record.
                lkpKPISts.EditValue = rec.KPITip;
                dtNadnevak.EditValue= rec.Nadnevak;
                txtOpis.Text        = rec.Opis;
                txtTemeljnica.Text  = rec.Temeljnica;

                 txtPrimGot.Text = rec.PrimGot.ToString("N2");
                 txtPrimTrans.Text = rec.PrimTra.ToString("N2");
                 txtPrimNar.Text = rec.PrimNar.ToString("N2");
                 txtPrimPdv.Text = rec.PrimPdv.ToString("N2");

                 txtPrimUkupno.Text = rec.PrimUkupno.ToString("N2");

                 txtIzdGot.Text = rec.IzdGot.ToString("N2");
                 txtIzdTrans.Text = rec.IzdTra.ToString("N2");
                 txtIzdNar.Text = rec.IzdNar.ToString("N2");
                 txtIzdCl33.Text = rec.IzdCl33.ToString("N2");
                 txtIzdPdv.Text = rec.IzdPdv.ToString("N2");

                 txtIzdUkupno.Text = rec.IzdUkupno.ToString("N2");


                var kpi = ctx.Kpi.Find(rec.IDKpi);
                // A book with KPISts 2 is treated as closed; SaveRecord refuses writes to it with
                // the same test.
                if(kpi != null && kpi.KPISts==2)
                {
                    DevEx.MakeFormReadOnly(this, new HashSet<string>());
                }


                if (rec.IDOK == 1)
                {
                    DevEx.MakeFormReadOnly(this, new HashSet<string>() );
                }
                
            }
            else
            {
                // A new entry preselects the current year's book for the configured IDPod, if one
                // exists; otherwise the year lookup stays empty.
                var act = ctx.Kpi.Where(x => x.Godina == DateTime.Now.Year && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();

                if(act != null)
                {
                    lkpIDKPI.EditValue = act.ID;
                }


               

                // The blank rec is added to the context here, so it is tracked before SaveRecord
                // fills its fields.
                ctx.KpiDet.Add(rec);

                rec.IDRac = null;
                rec.IDRacUlazni = null;
            }

        }

        /// <summary>
        /// Each call builds a new list; SumFields uses both the Enabled state and the control names
        /// of these boxes.
        /// </summary>
        private List<DevExpress.XtraEditors.TextEdit> Prim
        {
            get
            {
                return new List<DevExpress.XtraEditors.TextEdit>
                {
                    txtPrimGot,
                    txtPrimNar,
                    txtPrimTrans,
                    txtPrimPdv
                };
            }
        }

        private List<DevExpress.XtraEditors.TextEdit> Izd
        {
            get
            {
                return new List<DevExpress.XtraEditors.TextEdit>
                {
                    txtIzdGot,
                    txtIzdTrans,
                    txtIzdNar,
                    txtIzdCl33,
                    txtIzdPdv
                };
            }
        }


        

        /// <summary>
        /// Both totals are always recomputed together, so the disabled column's boxes are zeroed on
        /// every call.
        /// </summary>
        private void SumAll()
        {
            txtPrimUkupno.Text = SumFields(Prim).ToString("N2");
            txtIzdUkupno.Text = SumFields(Izd).ToString("N2");

           
        }

        /// <summary>
        /// Disabled or unparseable boxes are forced to "0"; boxes whose name contains "PDV" are
        /// subtracted. Example: Got 100, Nar 0, Trans 50, Pdv 20 gives 100 + 0 + 50 − 20 = 130.
        /// </summary>
        private decimal SumFields(List<DevExpress.XtraEditors.TextEdit> tList)
        {
            decimal Sum = 0;

            foreach(var itm in tList)
            {
                if (!itm.Enabled)
                {
                    itm.Text = "0";
                }

                decimal i = 0;
                // A failed parse resets the box text and skips it, so bad input adds nothing to
                // the sum.
                if(!decimal.TryParse(itm.Text, out i))
                {
                    itm.Text = "0";
                    continue;
                }


                if (itm.Name.ToUpper().Contains("PDV"))
                {
                    i *= (-1);
                }

                

                Sum += i;
            }
            

            return Sum;
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        /// <summary>
        /// Returns false after showing an error and leaves rec untouched when a check fails; the
        /// amounts are read back from the box texts that SumAll has just normalised.
        /// </summary>
        public override bool SaveRecord()
        {
            SumAll();

            // The year is taken from the lookup's display text, so the range runs from 1 January
            // to 31 December of that year.
            DateTime gotPodatak = new DateTime(Convert.ToInt32(lkpIDKPI.Text), 1, 1);
            DateTime notPodatak = new DateTime(Convert.ToInt32(lkpIDKPI.Text), 12, 31);


            if(gotPodatak.Year == DateTime.Now.Year)
            {
                // In the current year the date may not be later than now; because the date part is
                // compared, today still passes.
                if(dtNadnevak.DateTime.Date> DateTime.Now)
                {
                    Util.MBoxErr("Datum nadnevka je veći od danas!");
                    dtNadnevak.Focus();
                    return false;
                }
            }


            if( dtNadnevak.DateTime.Date < gotPodatak || dtNadnevak.DateTime.Date > notPodatak)
            {
                Util.MBoxErr($"Datum nije u rasponu od {gotPodatak:dd.MM.yyyy} - {notPodatak:dd.MM.yyyy} !");
                dtNadnevak.Focus();
                return false;
            }

            var kpi = ctx.Kpi.Find(lkpIDKPI.EditValue);

            // The book is read again from the selected year's key, so a closed book blocks saving
            // even when the form was not locked on load.
            if(kpi != null && kpi.KPISts == 2)
            {
                Util.MBoxErr("Nije dozvoljen upis u zaključenu knjigu!");
                return false;
            }


            rec.IDKpi = (int)lkpIDKPI.EditValue;
            rec.KPITip = (int)lkpKPISts.EditValue;
            rec.Nadnevak = dtNadnevak.DateTime.Date;
            rec.Opis = txtOpis.Text;

            rec.Temeljnica = txtTemeljnica.Text;

            rec.PrimGot = Convert.ToDecimal(txtPrimGot.Text);
            rec.PrimTra = Convert.ToDecimal(txtPrimTrans.Text);
            rec.PrimNar = Convert.ToDecimal(txtPrimNar.Text);
            rec.PrimPdv = Convert.ToDecimal(txtPrimPdv.Text);
            rec.PrimUkupno = Convert.ToDecimal(txtPrimUkupno.Text);

            // Saving through this form always removes the links to incoming and outgoing invoices.
            rec.IDRac = null;
            rec.IDRacUlazni = null;

            rec.IzdGot = Convert.ToDecimal(txtIzdGot.Text);
            rec.IzdTra = Convert.ToDecimal(txtIzdTrans.Text);
            rec.IzdNar = Convert.ToDecimal(txtIzdNar.Text);
            rec.IzdPdv = Convert.ToDecimal(txtIzdPdv.Text);
            rec.IzdCl33 = Convert.ToDecimal(txtIzdCl33.Text);
            rec.IzdUkupno = Convert.ToDecimal(txtIzdUkupno.Text);

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            
            // RecData carries the filled rec, stamped with the time and user above, back to the
            // caller.
            RecData = rec;

            return true;
        }

        /// <summary>
        /// Falls back to next year's number when the year lookup's value is not an integer.
        /// </summary>
        private int GetGodina()
        {
            int god;

            if(!int.TryParse(lkpIDKPI.EditValue.ToString(), out god))
            {
                god = DateTime.Now.AddYears(1).Year;
            }

            return god;
        }

    /// <summary>
    /// Validation runs as focus leaves a control without trapping the focus; the rules apply to the
    /// document reference, description, the article-33 amount and both lookups.
    /// </summary>
    public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;

            Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>> dictValidators =
                new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>();

            ValRules rules = new ValRules();

            //Temeljnica
            dictValidators.Add(txtTemeljnica, new List<ValItem> { new ValItem
                                    (rules.MinMax, String.Empty, new ValParamObject {Min = 5, Max = 100}) });

            //Opis
            dictValidators.Add(txtOpis, new List<ValItem>{new ValItem
                                    (rules.MinMax, String.Empty, new ValParamObject {Min = 5, Max = 50})});

            // Only the article-33 issued amount has a range rule, 0 to 999999; the other amount
            // boxes rely on SumFields resetting bad text to "0".
            dictValidators.Add(txtIzdCl33, new List<ValItem> { new ValItem
                (rules.IsDecimalRange, String.Empty, (new ValParamObject { Min = 0, Max = 999999 })) });



            dictValidators.Add(lkpKPISts, new List<ValItem> { new ValItem
                (rules.LkpNotNull, String.Empty, null) });

            dictValidators.Add(lkpIDKPI, new List<ValItem> { new ValItem
                (rules.LkpNotNull, String.Empty, null) });


            val = new ValidationEngine(this, dictValidators);
        }
    }
}
