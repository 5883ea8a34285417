/*
 * The form edits one partner catalog record held in rec. InitEditors fills the five lookups and
 * pairs each catalog button editor with its label. LoadRecord either seeds defaults for a new
 * record or copies a stored one into the editors. SetValidators registers rules per editor, and
 * SaveRecord checks the dates, copies editor values back into rec and checks for a clashing
 * record. SetValidators and SaveRecord both use valMax, which is assigned only in LoadRecord, so
 * they rely on LoadRecord running first.
 */
using System;
using System.Collections.Generic;

namespace FenneLia.Forms
{
	public partial class EditKatPartner : XtraFormEditable {

		#region "Construktor"
			public EditKatPartner() {
				InitializeComponent();
				// Handlers are attached after InitializeComponent because the date editors they
				// hook must already exist.
				SetEvents();
			}

			private void SetEvents() {
				this.Load								+= new System.EventHandler(this.EditKatPartner_Load);
				this.dtVrijediOd.DateTimeChanged		+= new System.EventHandler(this.DateTimeChanged);
				this.dtVrijediDo.DateTimeChanged		+= new System.EventHandler(this.DateTimeChanged);
			}

			/// <summary>
			/// Both date editors share this handler, so the span label follows a change to either
			/// date.
			/// </summary>
			private void DateTimeChanged(object sender, System.EventArgs e) {
				CalcRaspon();
			}
		#endregion

		#region "Events"
			private void EditKatPartner_Load(object sender, System.EventArgs e) {}
		#endregion

		#region "Overrided Functions"
			public override void InitEditors() {

                // Clears the design-time placeholder text until a catalog is chosen.
                lblKatCij.Text      = "";

				Data.Editors.Ozn("NP", lkpNP, ctxRead);
				Data.Editors.Ozn("IUCE", lkpIUCE, ctxRead);
				Data.Editors.Ozn("IPOR", lkpIPOR, ctxRead);
				Data.Editors.Ozn("IKASA", lkpIKASA, ctxRead);
				Data.Editors.Ozn("IFAK", lkpIFAK, ctxRead);

				// Each holder ties a button edit to its label; LoadRecord and the validators reach
				// the editors through these holders.
				edtKatCij_	    = new Helper.EditButtonHolder(this, edtKatCij, lblKatCij, new Data.SrcKat());
				edtKatRab_		= new Helper.EditButtonHolder(this, edtKatRab, lblKatRab, new Data.SrcKat());
				edtKatPor_  	= new Helper.EditButtonHolder(this, edtKatPor, lblKatPor, new Data.SrcKat());
			}
			public override void LoadRecord() {

				valMax = new FenneLia.Validation.FenneLiaVal(ctx);

				// New record: partner and IDPod come from outside the form, dates default to now
				// and one year on, lookups get fixed default codes, and the early return skips
				// loading a stored record.
				if (this.EditMode == FormEditMode.New) {
					this.rec.IDPartner  = this.IDPartner;
					this.rec.IDPod      = Cfg.Instance.IDPod;

					dtVrijediOd.DateTime = MK.Utility.Util.NullifyDate(DateTime.Now);
					dtVrijediDo.DateTime = MK.Utility.Util.NullifyDate(DateTime.Now.AddYears(1));

					// Keeps the span label in step with the default dates.
					CalcRaspon();

					lkpNP.EditValue = 0;
					lkpIUCE.EditValue = 1;
					lkpIPOR.EditValue = 2;
					lkpIKASA.EditValue = 1;
					lkpIFAK.EditValue = 1;
					return;
				}

				// Editing: rec is replaced by the stored entity, so SaveRecord writes onto that
				// same instance.
				rec = this.ctx.KatPartner.Find(this.IDRec);
				dtVrijediOd.EditValue	    = rec.VrijediOd;
				dtVrijediDo.EditValue	    = rec.VrijediDo;

				this.valMax.GetKat(new CALNELIA.Validation.ValParamObject { Val = rec.IDKatCij, Param = new object[]{this.edtKatCij_ }   });
				this.valMax.GetKat(new CALNELIA.Validation.ValParamObject { Val=rec.IDKatRab, Param = new object[]{this.edtKatRab_}  } );
                this.valMax.GetKat(new CALNELIA.Validation.ValParamObject { Val=rec.IDKatPor, Param = new object[]{this.edtKatPor_}  });

				this.lkpNP.EditValue         = this.rec.NP;
				this.lkpIUCE.EditValue       = this.rec.IUCE;
				this.lkpIPOR.EditValue       = this.rec.IPOR;
				this.lkpIKASA.EditValue      = this.rec.IKASA;
				this.lkpIFAK.EditValue       = this.rec.IFAK;

				// The start date is locked while editing, which is also why SetValidators adds its
				// not-null rule only in New mode.
				this.dtVrijediOd.Enabled = false;
		    }

			public override void GetEntityRecVal() {
				this.EntityRec = rec;
			}

			private void CalcRaspon() {
				// TotalDays is fractional. If the end is 36 hours after the start, the label reads
				// 1.5 days, and it goes negative when the end comes before the start.
				TimeSpan ts = this.dtVrijediDo.DateTime - this.dtVrijediOd.DateTime;
				lblRaspon.Text = String.Format("Trajanje {0} dana.",ts.TotalDays);
			}

			public override bool SaveRecord() {

				// Validacija
				if (this.dtVrijediOd.DateTime > this.dtVrijediDo.DateTime) {
					System.Windows.Forms.MessageBox.Show("Početni datum ne može biti veći od završnog!", "Pozor!", System.Windows.Forms.MessageBoxButtons.OK);
					return false;
				}

				if (this.EditMode == FormEditMode.New) {
					// The same rec instance that the lines below fill in is registered here.
					this.ctx.KatPartner.Add(this.rec);
				}

				rec.VrijediOd   = MK.Utility.Util.NullifyDate(this.dtVrijediOd.DateTime);
				rec.VrijediDo   = MK.Utility.Util.NullifyDate(this.dtVrijediDo.DateTime);
				rec.IDKatCij    = Convert.ToInt32(this.edtKatCij_.IDRec);
				// The discount and tax catalog IDs always copy the price catalog ID; the hidden
				// edtKatRab and edtKatPor editors are not read here.
				rec.IDKatRab    = rec.IDKatCij;
				rec.IDKatPor    = rec.IDKatCij;

				rec.NP          = Convert.ToInt32(this.lkpNP.EditValue);
				rec.IUCE        = Convert.ToInt32(this.lkpIUCE.EditValue);
				rec.IPOR        = Convert.ToInt32(this.lkpIPOR.EditValue);
				rec.IKASA       = Convert.ToInt32(this.lkpIKASA.EditValue);
				rec.IFAK        = Convert.ToInt32(this.lkpIFAK.EditValue);

				rec.SysUser = Cfg.Instance.IDUsr;
				rec.SysTime = DateTime.Now;

				// A failed existence check only blocks saving in New mode; edits are saved
				// whatever the result.
				CALNELIA.Validation.ModelResult res = this.valMax.ExistNotKatPartner(rec.IDKatCij,rec.VrijediOd,rec.IDPartner);
				if (!res.IsValid && this.EditMode == FormEditMode.New) {
					System.Windows.Forms.MessageBox.Show(res.Error,"Pozor",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}
				return true;
			}

			public override void SetValidators() {
				this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;

				CALNELIA.Validation.ValRules valRules = new CALNELIA.Validation.ValRules();
				
				// These flags are passed as the second CheckKat parameter: false for the price
				// editor, true for the other two.
				bool isKat = true;
				bool IsRab = false;
				Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>> rules = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>> {
					{
						this.edtKatCij,
						new List<CALNELIA.Validation.ValItem>
						{
							new CALNELIA.Validation.ValItem(new CALNELIA.Validation.ValidateDel(valRules.CheckFunc)
							, "", new CALNELIA.Validation.ValParamObject { CustomFunc = new CALNELIA.Validation.CustomValFuncDel2(this.valMax.CheckKat),Param = new object[]{this.edtKatCij_, IsRab}} ) }
					},
					{
						this.edtKatRab,
						new List<CALNELIA.Validation.ValItem>
						{
							new CALNELIA.Validation.ValItem(new CALNELIA.Validation.ValidateDel(valRules.CheckFunc)
							, "", new CALNELIA.Validation.ValParamObject { CustomFunc = new CALNELIA.Validation.CustomValFuncDel2(this.valMax.CheckKat),Param = new object[]{this.edtKatRab_,isKat } } ) }
					},
					{
						this.edtKatPor,
						new List<CALNELIA.Validation.ValItem>
						{
							new CALNELIA.Validation.ValItem(new CALNELIA.Validation.ValidateDel(valRules.CheckFunc)
							, "", new CALNELIA.Validation.ValParamObject { CustomFunc = new CALNELIA.Validation.CustomValFuncDel2(this.valMax.CheckKat),Param = new object[]{this.edtKatPor_, isKat} } ) }
					},
					{
						this.dtVrijediDo,
						new List<CALNELIA.Validation.ValItem>
						{
							new CALNELIA.Validation.ValItem(new CALNELIA.Validation.ValidateDel(valRules.DataEditNotNull), "")
						}
					}
				};
				if (this.EditMode == FormEditMode.New)
				{
					rules.Add(this.dtVrijediOd, new List<CALNELIA.Validation.ValItem> 
					{
						new CALNELIA.Validation.ValItem(new CALNELIA.Validation.ValidateDel(valRules.DataEditNotNull), "")
					});
				}
				this.val = new CALNELIA.Validation.ValidationEngine(this, rules);
			}
		#endregion

	}
}
