/*
 * Edits one PartnerGotovina record, which ties a text name to a partner and a payment-method code.
 * The overrides depend on call order. InitEditors builds the partner picker holder edtPar_ and the
 * filtered lookup. LoadRecord then creates valMax, and either loads the record by IDRec or adds a
 * fresh one to ctx. SetValidators uses valMax and edtPar_, so it must run after both. SaveRecord
 * rejects a duplicate name, otherwise copies control values into rec and exposes it through
 * RecData.
 */
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.Properties;
using FenneLia.Validation;
using System;
using System.ComponentModel;
using System.Linq;

namespace FenneLia.Forms
{
    public class EditPartnerGotovina : XtraFormEditable
    {
        private EditButtonHolder edtPar_;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.LabelControl lblPar;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private FenneLiaVal valMax;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private IContainer components = null;
        /// <summary>
        /// Replaced by the found entity in Edit mode. In New mode this instance is the one added to
        /// ctx.
        /// </summary>
        private PartnerGotovina rec = new PartnerGotovina();

        public EditPartnerGotovina()
        {
            InitializeComponent();

            SetEvents();
        }

        private void SetEvents()
        {
        }

        public override void InitEditors()
        {
            // Range(14, 29) gives 29 values, 14 through 42; adding 0 makes the allowed
            // payment-method set {0, 14..42}. That set includes the default 0 given to new
            // records.
            var grp = Enumerable.Range(14, 29).ToList();
            grp.Add(0);
            edtPar_ = new EditButtonHolder(this, edtPar, lblPar, new SrcPartner());
            //---------------------------------------------------
            Editors.OznWithFilter("NP", lkpNP, ctxRead, grp, Enums.FilterType.Includes);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.PartnerGotovina.Find(IDRec);
                txtNaziv.Text = rec.NazivuIzvodu;
                // Passes the stored partner ID together with edtPar_, so InitEditors must already
                // have created the holder.
                valMax.GetPartner(new ValParamObject() { Val = rec.IDPartner, Param = new object[]{ edtPar_ } });
                lkpNP.EditValue = rec.NP;
            }
            else
            {
                // Adding the empty entity here means ctx tracks it; SaveRecord only fills its
                // fields.
                ctx.PartnerGotovina.Add(rec);
                lkpNP.EditValue = 0;
            }
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override Boolean SaveRecord()
        {
            //radi pojednostavnjenja pretpostavljam da naziv ne smije bit isti nigdje u evidenciji
            if (ExistNaziv(txtNaziv.Text))
                return false;


            // Reached only when the name is unique; on a duplicate, rec is left untouched and
            // false is returned.
            rec.NazivuIzvodu = txtNaziv.Text;
            rec.IDPod = Cfg.Instance.IDPod;
            // Convert.ToInt32 turns a null object into 0, so an empty picker or lookup is stored
            // as 0.
            rec.IDPartner = Convert.ToInt32(edtPar_.IDRec);
            rec.NP = Convert.ToInt32(lkpNP.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }
        private bool ExistNaziv(string naziv)
        {
            // In any other mode no query runs and the name is treated as free.
            if (EditMode == FormEditMode.New || EditMode == FormEditMode.Edit)
            {
                // Excluding the record's own ID lets an edited record keep its current name
                // without matching itself.
                var postojeca = ctx.PartnerGotovina.Where(x => x.NazivuIzvodu == naziv && x.ID != rec.ID).FirstOrDefault();
                if (postojeca != null)
                {
                    CALNELIA.Utility.Util.MBoxErr(string.Format("Naziv '{0}' već postoji na potaku s ID={1}! Naziv mora biti jedinstven", naziv, postojeca.ID));
                    return true;
                }
            }
            return false;
        }

        public override void SetValidators()
        {
            // Validation still runs on leaving a control, but the user may move focus away from an
            // invalid one.
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            //----------------------------------------------------------------------------------
            var dic = new ValDictionary();
            ValRules vr = new ValRules();
            // Name length is checked against bounds 5 and 100 by the MinMax rule.
            dic.Add(txtNaziv, new ValList() { new ValItem(vr.MinMax, "", new ValParamObject() { Min = 5, Max = 100 }) });
            // The partner check delegates to valMax, so this needs LoadRecord to have created
            // valMax first.
            dic.Add(edtPar, new ValList() {
                new ValItem(vr.CheckFunc, "",
                new ValParamObject() { CustomFunc = valMax.CheckPartner ,Param=new object[]{edtPar_} }) });

            val = new ValidationEngine(this, dic);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label20 = new System.Windows.Forms.Label();
            this.lblPar = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl5.Location = new System.Drawing.Point(33, 47);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(279, 33);
            this.labelControl5.TabIndex = 75;
            this.labelControl5.Text = "Naziv partnera u izvodu";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(168, 147);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(382, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(75, 150);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(69, 13);
            this.labelControl4.TabIndex = 74;
            this.labelControl4.Text = "Naziv u izvodu";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(43, 116);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 13);
            this.label20.TabIndex = 125;
            this.label20.Text = "Platitelj (partner)";
            // 
            // lblPar
            // 
            this.lblPar.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPar.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblPar.Location = new System.Drawing.Point(375, 111);
            this.lblPar.Name = "lblPar";
            this.lblPar.Size = new System.Drawing.Size(51, 19);
            this.lblPar.TabIndex = 124;
            this.lblPar.Text = "Partner";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(167, 112);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(186, 20);
            this.edtPar.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(59, 184);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 127;
            this.labelControl1.Text = "Način plaćanja";
            // 
            // lkpNP
            // 
            this.lkpNP.Location = new System.Drawing.Point(167, 181);
            this.lkpNP.Name = "lkpNP";
            this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpNP.Properties.View = this.gridView1;
            this.lkpNP.Size = new System.Drawing.Size(192, 20);
            this.lkpNP.TabIndex = 126;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // EditPartnerGotovina
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 257);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkpNP);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lblPar);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.labelControl4);
            this.Name = "EditPartnerGotovina";
            this.Text = "EditBanka";
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.edtPar, 0);
            this.Controls.SetChildIndex(this.lblPar, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.lkpNP, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
