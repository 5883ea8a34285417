/*
 * Edits a single user record (Usr) through the XtraFormEditable base. LoadRecord fills the type
 * lookup, then either adds the fresh rec to ctx or finds the stored row by IDRec and copies it
 * into the editors. SaveRecord writes the editors back into that same rec and passes it on through
 * RecData, while GetEntityRecVal exposes it as EntityRec. The password is kept encrypted by
 * StringCipher and shown decrypted. A toolbar button added in the constructor opens ChangePass in
 * reset mode and then reloads rec from the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenneLia.Validation;
using MK.Utility;
using FenneLia.Model;
using FenneLia.Data;

namespace FenneLia.Forms
{
    public partial class EditKorisnik : XtraFormEditable
    {
        /// <summary>
        /// AddBarButton must run before SetEvents, because btnResetPass is only declared in the
        /// designer part and is created by AddBarButton, so subscribing to ItemClick first would
        /// hit a null field.
        /// </summary>
        public EditKorisnik()
        {
            InitializeComponent();
            AddBarButton();
            SetEvents();
        }
        private void SetEvents ()
        {
            this.Load += new EventHandler(EditKorisnik_Load);
            btnResetPass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnResetPass_ItemClick);
        }

        /// <summary>
        /// A new user has no stored ID yet, so a reset is refused. After the dialog closes, Reload
        /// replaces rec's values with the stored row, so the text box shows whatever password
        /// ChangePass wrote.
        /// </summary>
        private void btnResetPass_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.EditMode == FormEditMode.New)
            {
                MessageBox.Show("Reset lozinke moguć je samo na postojećem korisniku, ne na novom!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ChangePass chPass = new ChangePass();
            chPass.IDUser = rec.ID;
            chPass.PassEditMode = ChangePass.PassFormMode.ResetPass;
            chPass.MainForm = this;
            chPass.ShowDialog();

            // ponovo loadaj
            ctx.Entry(rec).Reload();
            txtLozinka.Text = StringCipher.Decrypt(rec.Lozinka);
        }

        private void EditKorisnik_Load(object sender, EventArgs e)
        {
            LoadIcons();
        }

        

        /// <summary>
        /// Starts as a new Usr so that New mode has an entity to add to ctx. In Edit mode
        /// LoadRecord replaces it with the Find result.
        /// </summary>
        private Usr rec = new Usr();
        private FenneLiaVal valMax;
        public override void LoadRecord()
        {
            // SetValidators passes methods of valMax as delegates, so LoadRecord must run before
            // it or the delegate creation throws on null.
            valMax = new FenneLiaVal(ctx);
            lblTitle.Text = "Korisnik";
            FenneLia.Data.Editors.Ozn("TUSR", lkpTUSR, ctx);

            if (this.EditMode == FormEditMode.New)
            {
                ctx.Usr.Add(rec);
                return;
            }
            rec = ctx.Usr.Find(this.IDRec);
            txtID.Text = rec.USR1;
            txtNaziv.Text = rec.Naziv;
            txtLozinka.Text = StringCipher.Decrypt(rec.Lozinka);
            txtOIB.Text = rec.OIB;
            lkpTUSR.EditValue = rec.TUSR;

            // The username of an existing user is fixed. Its uniqueness and length rules are only
            // added for new records in SetValidators.
            Util.SetControlReadOnly(txtID);
            if (rec.USR1 == "9999" || rec.USR1 == "App")
            {
                // interni korisnik se ne smije mijenjati
                DevEx.MakeFormReadOnly(this, new HashSet<string>());
            }
            // The field is disabled and its text is painted in the background colour, so the
            // decrypted password stays hidden. The text is still there, so SaveRecord re-encrypts
            // the unchanged value.
            txtLozinka.Enabled = false;
            txtLozinka.ForeColor = txtLozinka.BackColor;
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        /// <summary>
        /// Always returns true and only copies values into the tracked rec, stamping the current
        /// user and time. The cast of lkpTUSR.EditValue assumes a type was picked, which the
        /// LkpNotNull rule checks.
        /// </summary>
        public override bool SaveRecord()
        {
            rec.USR1 = txtID.Text;
            rec.Naziv = txtNaziv.Text;
            rec.Lozinka = StringCipher.Encrypt(txtLozinka.Text);
            rec.OIB = txtOIB.Text;
            
            rec.TUSR = (int)lkpTUSR.EditValue;
            rec.SysUser = Cfg.Instance.IDUsr;
            rec.SysTime = DateTime.Now;
            this.RecData = rec;

            return true;
        }

        /// <summary>
        /// Rules: name 5 to 50 characters, OIB checked by CheckOIB, and a type must be chosen. Only
        /// for new records: the username must pass ExistNotUsr and be 3 to 50 characters, and the
        /// password 1 to 25.
        /// </summary>
        public override void SetValidators()
        {
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>> objValidators = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<CALNELIA.Validation.ValItem>>();
            CALNELIA.Validation.ValRules rule = new CALNELIA.Validation.ValRules();
            objValidators.Add(txtNaziv, new List<CALNELIA.Validation.ValItem>{
				new CALNELIA.Validation.ValItem(rule.MinMax, "", new CALNELIA.Validation.ValParamObject(){Min = 5, Max = 50})});

            if (this.EditMode == FormEditMode.New)
            {
                objValidators.Add(txtID, new List<CALNELIA.Validation.ValItem>{
                    new CALNELIA.Validation.ValItem(rule.CheckFunc, "", new CALNELIA.Validation.ValParamObject(valMax.ExistNotUsr)),
				    new CALNELIA.Validation.ValItem(rule.MinMax, "", new CALNELIA.Validation.ValParamObject(){Min = 3, Max = 50})});


                objValidators.Add(txtLozinka, new List<CALNELIA.Validation.ValItem>{
				new CALNELIA.Validation.ValItem(rule.MinMax, "", new CALNELIA.Validation.ValParamObject(){Min = 1, Max = 25})});

            }

            objValidators.Add(txtOIB, new List<CALNELIA.Validation.ValItem>{
                new CALNELIA.Validation.ValItem(rule.CheckFunc, "", new CALNELIA.Validation.ValParamObject(valMax.CheckOIB))});

            objValidators.Add(lkpTUSR, new List<CALNELIA.Validation.ValItem>{
				new CALNELIA.Validation.ValItem(rule.LkpNotNull, "", null)});

            this.val = new CALNELIA.Validation.ValidationEngine(this, objValidators);
        }

        private void LoadIcons()
        {
            ImageList images = Cfg.Instance.ButtonImages;
            barMgr.Images = images;
            btnResetPass.ImageIndex = images.Images.IndexOfKey("passwordchange");
        }

        /// <summary>
        /// Creates the reset button on barMgr and links it into barMain with caption and image.
        /// BeginGroup starts a new group before the link.
        /// </summary>
        public void AddBarButton()
        {
            // BARBUTTON
            btnResetPass = new DevExpress.XtraBars.BarButtonItem(this.barMgr, "SubItem");
            btnResetPass.Caption = "Reset lozinke";
            btnResetPass.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            DevExpress.XtraBars.LinkPersistInfo info = new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnResetPass, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph);
            info.BeginGroup = true;
            barMain.LinksPersistInfo.Add(info);
        }
    }
}
