/*
 * Edit form for one bank record. LoadRecord fills the country lookup, then either copies an
 * existing record into the editors or adds the new empty record to the context. SaveRecord refuses
 * a SWIFT or VBDI that another bank already uses; otherwise it copies the editor values and audit
 * fields into the record and hands it over through RecData. GetEntityRecVal exposes the same
 * instance as EntityRec. SetValidators reads members of valMax, which only LoadRecord creates, so
 * LoadRecord must run before it or that access throws.
 */
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors.Controls;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public partial class EditBanka : FenneLia.Forms.XtraFormEditable
    {
        FenneLiaVal valMax;
        /// <summary>
        /// Starts as a fresh Banka. In New mode this same instance is added to the context; in Edit
        /// mode it is replaced by the record found by IDRec.
        /// </summary>
        Banka rec = new Banka();

        public EditBanka()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(this.ctx);
            Editors.Drz(lkpDRZ, ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Banka.Find(IDRec);
                this.txtNaziv.Text = rec.Naziv;
                this.txtVBDI.Text = rec.VBDI;
                this.txtSWIFT.Text = rec.SWIFT;
                this.lkpDRZ.EditValue = rec.IDDrz;

                // Records whose PROM equals 3 are shown with all four editors set to read-only.
                if (rec.PROM == 3)
                {
                    MK.Utility.Util.SetEditorsReadOnly(new List<DevExpress.XtraEditors.BaseEdit>() { txtNaziv, txtVBDI, txtSWIFT, lkpDRZ });
                }
            }
            else
            {
                // The empty record is tracked from here on, but its values are filled in only when
                // SaveRecord succeeds.
                ctx.Banka.Add(rec);
            }

        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        /// <returns>false if the SWIFT or VBDI already exists</returns>
        public override bool SaveRecord()
        {
            // Both duplicate checks compare the editor text, not rec's fields, because rec is
            // updated only after both checks pass. A failure leaves rec untouched and focuses the
            // offending editor.
            if (ExistSwift(rec.ID) == true)
            {
                MessageBox.Show("SWIFT " + this.txtSWIFT.Text + " već postoji!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSWIFT.Focus();
                return false;
            }

            if (ExistVBDI(rec.ID) == true)
            {
                MessageBox.Show("VBDI " + this.txtVBDI.Text + " već postoji!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtVBDI.Focus();
                return false;
            }

            rec.Naziv = this.txtNaziv.Text;
            rec.VBDI = this.txtVBDI.Text;
            rec.SWIFT = this.txtSWIFT.Text;
            // Convert.ToInt32 turns a null EditValue into 0, and the LkpNotNull rule on lkpDRZ is
            // aimed at that case.
            rec.IDDrz = Convert.ToInt32(this.lkpDRZ.EditValue);


            rec.SysTime = DateTime.Now;
            rec.SysUser = (int)Cfg.Instance.IDUsr;
            this.RecData = rec;
            return true;
        }

        private bool ExistSwift(int recId)  //Checks if another bank with the same SWIFT exists in database
        {
            // In New mode any bank with the same SWIFT counts as a match. In Edit mode the bank's
            // own row is excluded: saving bank 7 with its unchanged SWIFT matches only row 7, so
            // the check passes.
            if (EditMode == FormEditMode.New)
                return ctx.Banka.Where(x => x.SWIFT == this.txtSWIFT.Text).Count() > 0;
            else return ctx.Banka.Where(x => x.SWIFT == this.txtSWIFT.Text && x.ID != recId).Count() > 0;
        }

        private bool ExistVBDI(int recId)  //Checks if another bank with the same VBDI exists in database
        {
            // Same rule as ExistSwift, applied to the VBDI text.
            if (EditMode == FormEditMode.New)
                return ctx.Banka.Where(x => x.VBDI == this.txtVBDI.Text).Count() > 0;
            else return ctx.Banka.Where(x => x.VBDI == this.txtVBDI.Text && x.ID != recId).Count() > 0;
        }

        /// <summary>
        /// set form validation rules
        /// </summary>
        public override void SetValidators()
        {
            // Validation runs when a control loses focus, but focus may still move away from
            // invalid input.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            ValRules valCustom = new ValRules();

            // VBDI rules run in list order: the MinMax rule, then digits only, then IsVBDI, which
            // is also given the country lookup as a parameter.
            val = new CALNELIA.Validation.ValidationEngine(this, new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>
            {
                {this.txtNaziv,
                    new List<ValItem> {
                        new ValItem(valCustom.MinMax, "", new ValParamObject { Min=5 , Max=100})
                        }
                },
                {this.txtVBDI,
                    new List<ValItem> {
                        new ValItem(valCustom.MinMax, "", new ValParamObject { Min=5 , Max=20}),
                        new ValItem(valCustom.CheckFunc, "", new ValParamObject(valMax.IsDigitOnly)),
                        new ValItem(valCustom.CheckFunc, "", new ValParamObject { CustomFunc = valMax.IsVBDI, Param=new object[]{ lkpDRZ} })
                        }
                },

                {this.txtSWIFT,
                    new List<ValItem> {
                        new ValItem(valCustom.MinMax, "", new ValParamObject { Min=3 , Max=20}),
                        new ValItem(valCustom.CheckFunc, "", new ValParamObject(valMax.IsBic))
                        }
                },
                {this.lkpDRZ,
                    new List<ValItem> {
                        new ValItem(valCustom.LkpNotNull, "", null)
                        }
                }
            });
        }
    }
}
