/*
 * Edits one Klas group record whose KLSTIP the caller sets through the property; in New mode that
 * property must be set before LoadRecord reads it. LoadRecord either loads the stored record or
 * prepares a new one with its type, owner IDPod and a suggested SortOrder, then adds it to ctx.
 * SaveRecord copies the editor text back and stamps user and time. The code uniqueness check is
 * scoped by the same IDPod and KLSTIP that LoadRecord assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    public partial class EditKlas : XtraFormEditable
    {
        Klas rec = new Klas();

        /// <summary>
        /// Grupe robe su poduzeća, grupe partnera su zajedničke (IDPod = int.MinValue)
        /// </summary>
        public KLSTIP KLSTIP { get; set; }

        public EditKlas()
        {
            InitializeComponent();
        }

        public override void LoadRecord()
        {
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Klas.Find(IDRec);
                txtSifra.Text = rec.Sifra;
                txtNaziv.Text = rec.Naziv;
                txtSortOrder.Text = rec.SortOrder.ToString();

                // For records marked InitialLoadNoChange, only the Sifra editor is made read-only.
                // Name and sort order stay editable.
                if (rec.PROM == (int)Prom.InitialLoadNoChange)
                {
                    Util.SetControlReadOnly(txtSifra);
                }
            }
            else
            {
                rec.KLSTIP = (int)KLSTIP;
                // Partner groups are stored with int.MinValue as IDPod and every other type under
                // the current IDPod. The max query and the duplicate check therefore only see
                // groups that share this owner.
                rec.IDPod = KLSTIP == KLSTIP.Partneri ? int.MinValue : Cfg.Instance.IDPod;
                rec.PROM = (int)Prom.AllowedChange;
                // The cast to int? makes Max return null when no rows match, and ?? turns that
                // into 0. For example, existing orders 10, 20 and 30 suggest 40, and an empty set
                // suggests 10.
                int zadnji = ctx.Klas.Where(x => x.IDPod == rec.IDPod && x.KLSTIP == rec.KLSTIP).Select(x => (int?)x.SortOrder).Max() ?? 0;
                txtSortOrder.Text = (zadnji + 10).ToString();
                ctx.Klas.Add(rec);
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Sifra = txtSifra.Text;
            rec.Naziv = txtNaziv.Text;
            rec.SortOrder = Convert.ToInt32(txtSortOrder.Text);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        ModelResult ExistNotKlas(ValParamObject p)
        {
            string sifra = p.Val.ToString();
            if (ctx.Klas.Any(x => x.IDPod == rec.IDPod && x.KLSTIP == rec.KLSTIP && x.Sifra == sifra && x.ID != rec.ID))
                return new ModelResult("Grupa sa šifrom " + sifra + " već postoji!");
            return new ModelResult(true);
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules vr = new ValRules();

            val = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                { txtSifra, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 1, Max = 10 }),
                    new ValItem(vr.CheckFunc, "", new ValParamObject(ExistNotKlas)) } },
                { txtNaziv, new List<ValItem> {
                    new ValItem(vr.MinMax, "", new ValParamObject { Min = 2, Max = 100 }) } },
                { txtSortOrder, new List<ValItem> {
                    new ValItem(vr.IsInt, "", null) } }
            });
        }
    }
}
