/*
 * Edits one Kat record through a form. LoadRecord either fetches the record by IDRec and copies
 * its fields into the editors, or fills defaults on the fresh Kat and adds it to ctx. SaveRecord
 * copies the editor values back onto that same rec instance, stamps SysTime and SysUser, and hands
 * it over through RecData, while GetEntityRecVal exposes it as EntityRec. SetValidators attaches
 * length, lookup and range rules to the editors. The KAT1 uniqueness check reads rec.IDPod and
 * rec.ID, so its result depends on which rec LoadRecord left in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    public partial class EditKat : XtraFormEditable
    {
        /// <summary>
        /// Starts as a new instance so that New mode can fill it and add it. Edit mode replaces it
        /// with the record found by IDRec.
        /// </summary>
        Kat rec = new Kat();

        public EditKat()
        {
            InitializeComponent();
        }

        public override void InitEditors()
        {
            Editors.Val(lkpVal, ctxRead);
            Editors.Kasa(lkpKasa, ctxRead);
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Kat.Find(IDRec);
                txtKAT.Text = rec.KAT1;
                txtNaziv.Text = rec.Naziv;
                lkpVal.EditValue = rec.IDVal;
                lkpKasa.EditValue = rec.IDKasa;
                txtRok.Text = rec.Rok.ToString();
                dtVrijediDo.DateTime = rec.VrijediDo;

                //osnovni katalog s cijenama robe (EditRoba) ostaje u primarnoj valuti
                if (rec.UVJPOR == (int)UVJPOR.OsnovniKatalog)
                {
                    // In Edit mode, a record whose UVJPOR equals OsnovniKatalog also gets its code
                    // editor locked along with the currency lookup, so both keep their stored
                    // values.
                    Util.SetEditorsReadOnly(new List<BaseEdit>() { txtKAT, lkpVal });
                }
            }
            else
            {
                rec.IDPod = Cfg.Instance.IDPod;
                rec.UVJPOR = (int)UVJPOR.Nepoznato;
                lkpVal.EditValue = Cfg.Instance.PrimValID;
                txtRok.Text = "0";
                dtVrijediDo.DateTime = new DateTime(2099, 12, 31);
                // The new record is added to ctx at load time, before any field is typed in.
                // SaveRecord then only fills it.
                ctx.Kat.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.KAT1 = txtKAT.Text;
            rec.Naziv = txtNaziv.Text;
            rec.IDVal = Convert.ToInt32(lkpVal.EditValue);
            // IDKasa is read through GetValAllowNull and validated with LkpAllowNull. IDVal
            // instead goes through Convert.ToInt32 and must pass LkpNotNull.
            rec.IDKasa = lkpKasa.EditValue.GetValAllowNull();
            rec.Rok = Convert.ToInt32(txtRok.Text);
            rec.VrijediDo = Util.NullifyDate(dtVrijediDo.DateTime);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotKat(ValParamObject p)
        {
            string kat = p.Val.ToString();
            // A code counts as a duplicate only within the same IDPod. The x.ID != rec.ID
            // condition leaves out the record being edited, so saving it with its own code passes.
            if (ctx.Kat.Any(x => x.IDPod == rec.IDPod && x.KAT1 == kat && x.ID != rec.ID))
                return new ModelResult("Cjenik s oznakom " + kat + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtKAT, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 1, Max = 10 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotKat)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 3, Max = 100 }) } },
                { lkpVal, new List<ValItem> {
                    new ValItem(vr.LkpNotNull, "", null) } },
                { lkpKasa, new List<ValItem> {
                    new ValItem(vr.LkpAllowNull, "", null) } },
                { txtRok, new List<ValItem> {
                    new ValItem(vr.IsIntRange_RokPlacanja, "", new ValParamObject { Min = 0, Max = 365 }) } },
                { dtVrijediDo, new List<ValItem> {
                    new ValItem(vr.DataEditNotNull, "", null) } }
            });
        }
    }
}
