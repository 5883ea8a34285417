/*
 * Edits one Tar record in a DevExpress form whose base class supplies ctx, EditMode, IDRec and the
 * save workflow. InitEditors binds the two lookups, LoadRecord loads the record by IDRec in Edit
 * mode or adds a new one to ctx, SetValidators registers rules per editor, and SaveRecord copies
 * editor values into the record and exposes it through RecData. All these steps share the rec
 * field, and SetValidators reads valMax, which only LoadRecord creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditTarifa : XtraFormEditable
    {

        FenneLiaVal valMax;
        /// <summary>
        /// Starts as a new Tar; in New mode this same object is added to ctx, so SaveRecord fills
        /// the entity the context already tracks.
        /// </summary>
        private Model.Tar rec = new Model.Tar();
        public EditTarifa()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            Load += EditTarifa_Load;
        }

        private void EditTarifa_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each lookup is bound through Editors.Ozn with its own code and the shared ctx.
        /// </summary>
        public override void InitEditors()
        {
            Editors.Ozn("RZI", lkpRZI, ctx);
            Editors.Ozn("RZU", lkpRZU, ctx);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLia.Validation.FenneLiaVal(ctx);
            // In Edit mode Broj and Oznaka become read-only, which is why SetValidators checks
            // them only for new records.
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Tar.Find(IDRec);
                txtBroj.Text = rec.Broj;
                txtOznaka.Text = rec.Oznaka;
                txtOpis.Text = rec.Opis;
                txtStopa.Text = rec.Stopa.ToString();
                lkpRZU.EditValue = rec.RZU;
                lkpRZI.EditValue = rec.RZI;
                CALNELIA.Utility.Util.SetControlReadOnly(txtBroj);
                CALNELIA.Utility.Util.SetControlReadOnly(txtOznaka);
            }
            else
                ctx.Tar.Add(rec);
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Broj = txtBroj.Text;
            rec.Oznaka = txtOznaka.Text;
            rec.Opis = txtOpis.Text;
            // Convert.ToDecimal throws FormatException on empty or non-numeric text and parses
            // with the current culture.
            rec.Stopa = Convert.ToDecimal(txtStopa.Text);
            // These casts throw if a lookup has no selection; LkpNotNull rules are registered on
            // both lookups for that case.
            rec.RZU = (int)lkpRZU.EditValue;
            rec.RZI = (int)lkpRZI.EditValue; 
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        public override void SetValidators()
        {

            // Validation runs when a control loses focus, but focus may still move on after a
            // failed check.
            AutoValidate =
                AutoValidate.EnableAllowFocusChange;
            Dictionary<BaseEdit, List<ValItem>> valDictionary = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules val = new ValRules();
           
             valDictionary.Add(txtOpis, new List<ValItem>
            {
                new ValItem(val.MinMax, "", new ValParamObject {
                    Min = 5,
                    Max = 100
                })
            });
            
           

            // The CheckFunc receives both txtBroj and txtOznaka as Param, so valMax.ExistNotTar
            // sees both values together.
            if (EditMode == FormEditMode.New)
            {
                valDictionary.Add(txtBroj, new List<ValItem>
                    {
                        new ValItem(val.MinMax, "", new ValParamObject {
                            Min = 1,
                            Max = 4
                        })
                    });
                valDictionary.Add(txtOznaka, new List<ValItem>
                    {
                        new ValItem(val.MinMax, "", new ValParamObject {
                            Min = 1,
                            Max = 4
                        }),
                        new ValItem(val.CheckFunc, "", new ValParamObject{
                            CustomFunc = valMax.ExistNotTar,
                            Param = new object[]{txtBroj, txtOznaka}
                        })
                    });
                
            }

            valDictionary.Add(txtStopa, new List<ValItem>
            {
                new ValItem(val.IsStopa, "", new ValParamObject {
                    Min = 0,
                    Max = 100
                })
            });

            valDictionary.Add(lkpRZU, new List<ValItem>
            {
                new ValItem(val.LkpNotNull, "", null)
            });

            valDictionary.Add(lkpRZI, new List<ValItem>
            {
                new ValItem(val.LkpNotNull, "", null)
            });


            // Stored in the base field val, replacing any engine built earlier.
            this.val = new ValidationEngine(this, valDictionary);
        }

    }
}
