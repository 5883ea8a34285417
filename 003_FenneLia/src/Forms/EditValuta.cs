/*
 * Edits one currency record from ctx.Val. LoadRecord either finds the record by IDRec and fills
 * the editors, or adds a new one to ctx.Val. SaveRecord copies the editor values back into that
 * same record and stamps it, and PostSave may refresh the cached list. The shared field rec links
 * these steps. In new mode SetValidators binds methods of valMax, so LoadRecord must run before
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Model;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Validation;
using FenneLia.Data;

namespace FenneLia.Forms
{
    public class EditValuta : XtraFormEditable
    {
        /// <summary>
        /// Holds the check methods that the new-mode validators call; LoadRecord creates it from
        /// ctx.
        /// </summary>
        FenneLiaVal valMax;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtKod;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtKodNum;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtNazivEngleski;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVALPRIKAZ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtRedoslijed;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        /// <summary>
        /// In new mode this default instance is the one added to ctx.Val, so later steps work on
        /// the same object.
        /// </summary>
        Val rec = new Val();
        public EditValuta()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {

        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Val.Find(IDRec);
                txtKod.Text = rec.Kod.ToString();
                txtKodNum.Text = rec.KodNum.ToString();
                txtNaziv.Text = rec.Naziv.ToString();
                txtNazivEngleski.Text = rec.NazivEng.ToString();
                txtRedoslijed.Text = rec.SortOrder.ToString();
                lkpVALPRIKAZ.EditValue = Convert.ToInt32(rec.VALPRIKAZ);

                // Codes are fixed once a record exists; SetValidators adds code checks only for
                // new records.
                Util.SetEditorsReadOnly(new List<DevExpress.XtraEditors.BaseEdit> { txtKod, txtKodNum });

                // When PROM is 3, the English name is locked as well as both codes.
                if (rec.PROM == 3)
                {
                    Util.SetEditorsReadOnly(new List<DevExpress.XtraEditors.BaseEdit> { txtKod, txtKodNum, txtNazivEngleski});
                }
            }
            else
            {
                // The empty record is added to ctx.Val up front, so SaveRecord only sets its
                // properties; the sort order defaults to 100.
                ctx.Val.Add(rec);
                rec.SortOrder = 100;
            }


        }


        public override void InitEditors()
        {
            Data.Editors.Ozn("VALPRIKAZ", lkpVALPRIKAZ, ctxRead);
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            rec.Kod = txtKod.Text;
            // Convert.ToInt32 on text throws for non-numeric input, so this relies on the IsInt
            // rules having passed.
            rec.KodNum = Convert.ToInt32(txtKodNum.Text);
            rec.Naziv = txtNaziv.Text;
            rec.NazivEng = txtNazivEngleski.Text;
            rec.SortOrder = Convert.ToInt32(txtRedoslijed.Text);
            // Convert.ToInt32 of a null EditValue yields 0, so an empty lookup saves VALPRIKAZ as
            // 0.
            rec.VALPRIKAZ = Convert.ToInt32(lkpVALPRIKAZ.EditValue);

            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            // Hands the filled record to the base form as RecData.
            this.RecData = rec;

            return true;
        }

        public override void PostSave()
        {
            // The cache of records with VALPRIKAZ 0 is rebuilt only when the saved record itself
            // has VALPRIKAZ 0.
            if (rec.VALPRIKAZ == 0)
            {
                Cfg.Instance.Cache.Val = ctx.Val.Where(x => x.VALPRIKAZ == 0).ToList();
            }
        }
        public override void SetValidators()
        {
            // Validation runs when a control is left, but focus may still move away from an
            // invalid editor.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;

            Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>> valRules = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>();

            var vr = new ValRules();

            if (this.EditMode == FormEditMode.New)
            {


                // Min and Max are both 3, so the alpha code must be exactly three characters,
                // letters only, and not already used.
                valRules.Add(txtKod, new List<ValItem>
                {
                    new ValItem(vr.MinMax, "",new ValParamObject {Min = 3, Max=3}),
                    new ValItem(vr.CheckFunc, "",new ValParamObject(new CustomValFuncDel2(valMax.IsAlphaOnly))),
                    new ValItem(vr.CheckFunc, "",new ValParamObject(new CustomValFuncDel2(valMax.ExistValutaKodAlpha))),
                });

                // The numeric code must parse as an integer, must not be 0, must contain digits
                // only, and must not already exist; for example, "-5" parses as an integer but
                // fails the digits-only check.
                valRules.Add(txtKodNum, new List<ValItem>
                {
                   new ValItem(vr.IsInt, "", null),

                   new ValItem(vr.CheckFunc, "",new ValParamObject(new CustomValFuncDel2(valMax.NotAllowed_0))),
                   new ValItem(vr.CheckFunc, "",new ValParamObject(new CustomValFuncDel2(valMax.IsDigitOnly))),
                   new ValItem(vr.CheckFunc, "",new ValParamObject(new CustomValFuncDel2(valMax.ExistValutaKodNum))),
                });
            }

            // Both names must be 4 to 100 characters long.
            valRules.Add(txtNaziv, new List<ValItem>
            {
                   new ValItem(vr.MinMax,"",new ValParamObject { Min = 4, Max=100}),
            });

            valRules.Add(txtNazivEngleski, new List<ValItem>
            {
                new ValItem(vr.MinMax, "",new ValParamObject { Min = 4,Max=100})
            });

            valRules.Add(txtRedoslijed, new List<ValItem>
            {
                   new ValItem(vr.IsInt, "")
            });
            // The engine takes the editor-to-rules map built above.
            this.val = new ValidationEngine(this, valRules);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtKod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtKodNum = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtNazivEngleski = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVALPRIKAZ = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtRedoslijed = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivEngleski.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALPRIKAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedoslijed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtKod
            // 
            this.txtKod.Location = new System.Drawing.Point(155, 55);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(189, 20);
            this.txtKod.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 13);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Kod valute";
            // 
            // txtKodNum
            // 
            this.txtKodNum.Location = new System.Drawing.Point(155, 90);
            this.txtKodNum.Name = "txtKodNum";
            this.txtKodNum.Size = new System.Drawing.Size(189, 20);
            this.txtKodNum.TabIndex = 1;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(28, 97);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(98, 13);
            this.lbNaziv.TabIndex = 41;
            this.lbNaziv.Text = "Numerički kod valute";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(155, 131);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(367, 20);
            this.txtNaziv.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 138);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(59, 13);
            this.labelControl2.TabIndex = 46;
            this.labelControl2.Text = "Naziv valute";
            // 
            // txtNazivEngleski
            // 
            this.txtNazivEngleski.Location = new System.Drawing.Point(155, 166);
            this.txtNazivEngleski.Name = "txtNazivEngleski";
            this.txtNazivEngleski.Size = new System.Drawing.Size(367, 20);
            this.txtNazivEngleski.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(28, 173);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = "Naziv engleski";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(28, 207);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(79, 13);
            this.labelControl4.TabIndex = 48;
            this.labelControl4.Text = "Prikaz na ekranu";
            // 
            // lkpVALPRIKAZ
            // 
            this.lkpVALPRIKAZ.Location = new System.Drawing.Point(155, 204);
            this.lkpVALPRIKAZ.Name = "lkpVAL";
            this.lkpVALPRIKAZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVALPRIKAZ.Properties.View = this.gridView1;
            this.lkpVALPRIKAZ.Size = new System.Drawing.Size(226, 20);
            this.lkpVALPRIKAZ.TabIndex = 47;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // txtRedoslijed
            // 
            this.txtRedoslijed.Location = new System.Drawing.Point(155, 243);
            this.txtRedoslijed.Name = "txtRedoslijed";
            this.txtRedoslijed.Size = new System.Drawing.Size(226, 20);
            this.txtRedoslijed.TabIndex = 49;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(28, 250);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 50;
            this.labelControl5.Text = "Redoslijed";
            // 
            // EditValuta
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 377);
            this.Controls.Add(this.txtRedoslijed);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lkpVALPRIKAZ);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtNazivEngleski);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtKodNum);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditValuta";
            this.Text = "EditValuta";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtKodNum, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtKod, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtNazivEngleski, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.lkpVALPRIKAZ, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtRedoslijed, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivEngleski.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALPRIKAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedoslijed.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
