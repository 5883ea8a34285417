/*
 * Edits the application-wide options (Opc rows, keyed by a string) and the per-company options
 * (OpcPod rows, keyed by company ID and string) in one settings form. Every read and write goes
 * through the single FenneLiaEntities context `ctx`: on Load the form makes sure an EUR_Conversion
 * row exists, fills the lookups, copies each stored value into its editor through Get/GetPod, and
 * replaces directory paths that no longer exist. Saving validates, writes each editor back through
 * Set/SetPod as plain strings, commits with one SaveChanges, and then refreshes the Opc list
 * cached on Cfg.Instance. The inLoad flag marks the span in which editors are filled in code, so
 * handlers with live side effects can skip it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MK.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Utility;

namespace FenneLia.Forms
{
    public partial class EditOpcije : DevExpress.XtraEditors.XtraForm, IModal
    {
        /// <summary>
        /// Built by SetValidators from the per-editor rules. SaveRecord runs it only when its
        /// TabCtrl is set, which SetValidators always does.
        /// </summary>
        internal ValidationEngine val;

        /// <summary>
        /// True only while LoadRecord fills the editors. chkShowMainTitle_Click checks it so that
        /// loading the stored value does not act as a user change.
        /// </summary>
        private bool inLoad = false;
        /// <summary>
        /// Host form whose cursor is reset to the default once this form is first shown.
        /// </summary>
        public Form MainForm { get; set; }
        /// <summary>
        /// Passed to Util.DisplayError when sending the test mail throws.
        /// </summary>
        public FenneLia.ModelLocal.MenuItem Module { get; set; }

        /// <summary>
        /// Owns every Opc and OpcPod entity this form reads or changes. Set and SetPod only change
        /// tracked entities, so nothing reaches the database until SaveChanges is called on this
        /// same instance.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();


        /// <summary>
        /// SetValidators runs here and again in Load. The second call builds a new ValidationEngine
        /// that replaces this one.
        /// </summary>
        public EditOpcije()
        {
            InitializeComponent();
            SetEvents();
            SetValidators();
        }

        private void SetEvents()
        {
            this.Load += EditOpcije_Load;
            Shown += EditOpcije_Shown;
            btnSave.ItemClick += btnSave_ItemClick;
            btnCancel.ItemClick += btnCancel_ItemClick;
            btnReset.ItemClick += BtnReset_ItemClick;
            this.chkShowLetters.CheckedChanged += ChkShowLetters_CheckedChanged;
            chkShowMainTitle.CheckedChanged += chkShowMainTitle_Click;
            this.btnEmail.Click += btnEmail_Click;

            // Unlike chkShowMainTitle, this handler has no inLoad check. It therefore also runs
            // when LoadRecord sets the box, and it runs whether or not the change is later saved.
            chkPR_RobaPrikazZadnjeCijene.CheckedChanged += ChkPR_RobaPrikazZadnjeCijene_CheckedChanged;
            // All four directory buttons share one handler, which finds out from the sender's Name
            // which setting it serves.
            btnDefaultDir.Click += btnChooseDir;
            btnSK_IzvodArchiveDir.Click += btnChooseDir;
            btnSK_IzvodLoadDir.Click += btnChooseDir;
            btnPD_EPoreznaDir.Click += btnChooseDir;

            this.btnEURConvert.Click += BtnEURConvert_Click;

        }

        /// <summary>
        /// Marks the SrcRoba screen as dirty through Cfg so that it can pick up the changed price
        /// display option.
        /// </summary>
        private void ChkPR_RobaPrikazZadnjeCijene_CheckedChanged(object sender, EventArgs e)
        {
            Cfg.Instance.DirtyScreen(typeof(SrcRoba));
        }

        private void BtnReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// The dialog opens on the value last saved in the Cfg cache, not on what the matching text
        /// box holds now. On OK only the matching text box changes; nothing is stored until
        /// SaveRecord writes the text box through Set.
        /// </summary>
        private void btnChooseDir(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // The cast assumes the sender is a SimpleButton, which holds for the four buttons
            // wired in SetEvents. At most one of the four flags can be true, since each button has
            // its own name.
            bool IsDefaultOutputDir = ((SimpleButton)sender).Name == btnDefaultDir.Name;
            bool IsSK_IzvodArchiveDir = ((SimpleButton)sender).Name == btnSK_IzvodArchiveDir.Name;
            bool IsSK_IzvodLoadDir = ((SimpleButton)sender).Name == btnSK_IzvodLoadDir.Name;
            bool IsPD_EPoreznaDir = ((SimpleButton)sender).Name == btnPD_EPoreznaDir.Name;

            if (IsDefaultOutputDir)
            {
                fbd.SelectedPath = Cfg.Instance.Cache.GetOpc("DefaultOutputDir");
            }
            if (IsSK_IzvodArchiveDir)
            {
                fbd.SelectedPath = Cfg.Instance.Cache.GetOpc("SK_IzvodArchiveDir");
            }
            if (IsSK_IzvodLoadDir)
            {
                fbd.SelectedPath = Cfg.Instance.Cache.GetOpc("SK_IzvodLoadDir");
            }
            if (IsPD_EPoreznaDir)
            {
                fbd.SelectedPath = Cfg.Instance.Cache.GetOpc("PD_EPoreznaDir");
            }

            // If the dialog is cancelled, the text box keeps its current path.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                if (IsDefaultOutputDir)
                {
                    txtDefaultOutputDir.Text = fbd.SelectedPath;
                }
                if (IsSK_IzvodArchiveDir)
                {
                    txtSK_IzvodArchiveDir.Text = fbd.SelectedPath;
                }
                if (IsSK_IzvodLoadDir)
                {
                    txtSK_IzvodLoadDir.Text = fbd.SelectedPath;
                }
                if (IsPD_EPoreznaDir)
                {
                    txtPD_EPoreznaDir.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Gives a live preview by toggling the caption label on the main form at once. Nothing is
        /// stored until the options are saved.
        /// </summary>
        private void chkShowMainTitle_Click(object sender, EventArgs e)
        {
            if (inLoad) return;
            Main main = Cfg.Instance.MainForm as Main;
            main.lblMainCaption.Visible = this.chkShowMainTitle.Checked;
        }

        /// <summary>
        /// Saves first, with full validation, so a form that fails validation sends no test mail.
        /// The mail configuration is then built from ctx, and only the recipient is taken from the
        /// test address box.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            if (!SaveRecord())
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                MailSender ms = new MailSender();
                MailCfg mc = MailCfg.GetDefaults(ctx);
                mc.To = txtTestEmail.Text;
                bool Success = ms.SendMail(mc);
                // The cursor is reset in both the normal path and the catch, so a failed send or a
                // thrown exception does not leave the wait cursor showing.
                this.Cursor = Cursors.Default;
                if (Success)
                {
                    Util.MBoxInfo("Testni mail poslan na " + txtTestEmail.Text
                    + "!\r\nProvjerite ulazni sandučić!");
                }
                else
                {
                    Util.MBoxErr("Greška!\r\nTestni mail NIJE poslan na " + txtTestEmail.Text);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Util.DisplayError(ex, "", Module);
            }
        }

        private void EditOpcije_Shown(object sender, EventArgs e)
        {
            MainForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The mask is reset to '*' first and cleared only when the box is checked. A PasswordChar
        /// of '\0' shows the text in plain form. Load calls this handler with null arguments to set
        /// the starting mask.
        /// </summary>
        private void ChkShowLetters_CheckedChanged(object sender, EventArgs e)
        {
            this.txtMailPass.Properties.PasswordChar = '*';
            if (chkShowLetters.Checked) txtMailPass.Properties.PasswordChar = '\0';
        }

        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveWithClose();
        }

        /// <summary>
        /// Order matters here. The EUR_Conversion row is ensured first, lookups are filled before
        /// LoadRecord assigns their EditValue, and the mask is applied after the password text has
        /// been loaded.
        /// </summary>
        private void EditOpcije_Load(object sender, EventArgs e)
        {
            InsertEURConversion();
            this.lblPodCaption.Text = " Postavke za poduzeće " + Cfg.Instance.PodName;
            LoadIcons();
            InitEditors();
            LoadRecord();
            SetValidators();
            ChkShowLetters_CheckedChanged(null, null);

            // When Util.AreOurFirms is true, the mail server fields and the show-letters box are
            // made read-only by disabling them. The values still load and are saved back
            // unchanged.
            if (Util.AreOurFirms())
            {
                foreach (BaseEdit control in new List<BaseEdit>() {
                    txtMailHost, txtMailPort, txtMailUser, txtMailPass, chkShowLetters,
                    chkMailSSL, txtMailFrom, txtMailCC
                })
                {
                    control.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the lookup data sources. This must run before LoadRecord, which sets EditValue to
        /// stored IDs that the lookups need to resolve.
        /// </summary>
        private void InitEditors()
        {
            Editors.Val(lkpVALPrim, ctx);
            Editors.Val(lkpVALSec, ctx);
            Editors.Porez(lkpPorDet, ctx);
            Editors.Ozn("OBRPDV", lkpPD_OBRPDV, ctx);
            Editors.Ozn("NP", lkpPR_NacinPlacanja, ctx);
            Editors.Ozn("NP", lkpSK_NacinPlacanja, ctx);
            Editors.Ozn("NP", lkpNB_NacinPlacanja, ctx);
            Editors.Ozn("NP", lkpPD_NacinPlacanja, ctx);
            Editors.Ozn("SKL_INVPER", lkpSKL_PeriodInventure, ctx);
            Editors.Rad(lkpServis_Radnik, ctx);
            Editors.Roba(lkpServis_Roba, ctx);
        }

        /// <summary>
        /// IndexOfKey returns -1 for a key missing from the shared ImageList, and the bar button
        /// then shows no image.
        /// </summary>
        private void LoadIcons()
        {
            ImageList imageList = Cfg.Instance.ButtonImages;
            this.barManager1.Images = imageList;
            this.btnSave.ImageIndex = imageList.Images.IndexOfKey("save");
            this.btnCancel.ImageIndex = imageList.Images.IndexOfKey("close");
            this.btnReset.ImageIndex = imageList.Images.IndexOfKey("ponudatoracun");
            btnEmail.Image = imageList.Images["email"];
        }

        /// <summary>
        /// Values are stored as strings. Booleans are read with Convert.ToBoolean, which accepts
        /// the "True"/"False" text that bool.ToString writes in SaveRecord and returns false for a
        /// null value, but throws on other text.
        /// </summary>
        private void LoadRecord()
        {
            inLoad = true;

            chkShowMainTitle.Checked = Convert.ToBoolean(Get("ShowMainTitle"));
            chkLogActions.Checked = Convert.ToBoolean(Get("LogActions"));
            chkSaveRestoreGridLayout.Checked = Convert.ToBoolean(Get("SaveRestoreGridLayout"));
            chkInvoiceAdvancedMode.Checked = Convert.ToBoolean(Get("InvoiceAdvancedMode"));
            chkInvoicePrintAfterSave.Checked = Convert.ToBoolean(Get("InvoicePrintAfterSave"));
            chkQuotePrintAfterSave.Checked = Convert.ToBoolean(Get("QuotePrintAfterSave"));
            chkInvoiceAutomaticPayedStatus.Checked = Convert.ToBoolean(Get("InvoiceAutomaticPayedStatus"));
            chkInvoiceAutomaticSK.Checked = Convert.ToBoolean(Get("InvoiceAutomaticSK"));
            chkInvoiceAutomaticVAT.Checked = Convert.ToBoolean(Get("InvoiceAutomaticVAT"));
            chkPR_InvoiceAutomaticKPI.Checked = Convert.ToBoolean(Get("PR_InvoiceAutomaticKPI"));
            chkInvoice2DBarCode.Checked = Convert.ToBoolean(Get("Invoice2DBarCode"));
            chkInvoiceShowPayementDataOnReport.Checked = Convert.ToBoolean(Get("InvoiceShowPayementDataOnReport"));
            chkSalesModulePrintDelivery.Checked = Convert.ToBoolean(Get("SalesModulePrintDelivery"));
            // Keys read through GetPod are per company. Every key that SaveRecord later writes
            // with SetPod is read here first, so GetPod's fallback can supply a row before SetPod
            // looks it up.
            chkPR_AlternativniPozivNaBroj.Checked = Convert.ToBoolean(GetPod("PR_AlternativniPozivNaBroj"));
            chkPR_RobaPrikazZadnjeCijene.Checked = Convert.ToBoolean(GetPod("PR_RobaPrikazZadnjeCijene"));
            chkPR_BrziUpisStavke.Checked = Convert.ToBoolean(GetPod("PR_BrziUpisStavke"));
            txtNB_MarzaPercent.Text = GetPod("NB_MarzaPosto");

            chkShowPrimVal.Checked = Convert.ToBoolean(Get("ShowPrimVal"));
            chkShowSecVal.Checked = Convert.ToBoolean(Get("ShowSecVal"));

            chkShowReportParams.Checked = Convert.ToBoolean(Get("ShowReportParams"));
            txtReportDefaultZoom.Text = Get("ReportDefaultZoom");
            int kodPrim = Convert.ToInt32(Get("PrimaryCurrency"));
            int kodSec = Convert.ToInt32(Get("SecondaryCurrency"));
            // The date is parsed with InvariantCulture, matching the InvariantCulture formatting
            // used when it is saved, so the round trip does not depend on the machine's regional
            // settings.
            this.dtTecaj.DateTime = DateTime.Parse((Get("LastGARROBEXExchgRateDate")), System.Globalization.CultureInfo.InvariantCulture);
            // Valute
            Val valPrim = ctx.Val.First(x => x.KodNum == kodPrim);
            // The options store currency numeric codes, while the lookups hold Val IDs. For
            // example, stored text "5" becomes KodNum 5, and the ID of the first Val with that
            // code becomes the EditValue. First throws if no Val has the code.
            Val valSec = ctx.Val.First(x => x.KodNum == kodSec);
            lkpVALPrim.EditValue = valPrim.ID;
            lkpVALSec.EditValue = valSec.ID;

            // Porezne stope
            this.lkpPorDet.EditValue = Get("IDPorezDet");

            // Mail
            txtMailUser.Text = GetPod("MailUser");
            // The password is kept encrypted in OpcPod and decrypted only for the editor.
            // SaveRecord encrypts it again before storing.
            txtMailPass.Text = StringCipher.Decrypt(GetPod("MailPass"));
            txtMailHost.Text = GetPod("MailHost");
            txtMailPort.Text = GetPod("MailPort");
            chkMailSSL.Checked = Convert.ToBoolean(GetPod("MailSSL"));
            txtMailFrom.Text = GetPod("MailFrom");
            txtMailCC.Text = GetPod("MailCC");

            // e-Račun
            this.txtERacUser.Text = GetPod("ERacUser");
            this.txtERacPass.Text = StringCipher.Decrypt(GetPod("ERacPass"));
            this.txtERacSwId.Text = GetPod("ERacSwId");

            // Pomoc
            this.txtHelpBaseURL.Text = Get("HelpBaseURL");
            this.txtHelpPartnerURL_OIB.Text = Get("HelpPartnerURL_OIB");
            this.txtHelpPartnerURL_VAT.Text = Get("HelpPartnerURL_VAT");
            this.txtInvoiceFiskCheckURL.Text = Get("InvoiceFiskCheckURL");
            this.txtSalesNumODecimals.Text = Get("SalesModuleNumOfDecimals");
            this.txtAutoUpdateURL.Text = Get("AutoUpdateURL");

            //Sistemske postavke
            this.txtDefaultOutputDir.Text = Get("DefaultOutputDir");
            this.chkSK_IzvodArchive.Checked = Convert.ToBoolean(Get("SK_IzvodArchive"));
            this.txtSK_IzvodArchiveDir.Text = Get("SK_IzvodArchiveDir");
            this.txtSK_IzvodLoadDir.Text = Get("SK_IzvodLoadDir");

            this.chkNB_InvoiceAutomaticSK.Checked = Convert.ToBoolean(Get("NB_InvoiceAutomaticSK"));
            this.chkNB_InvoiceAutomaticVAT.Checked = Convert.ToBoolean(Get("NB_InvoiceAutomaticVAT"));
            this.chkNB_InvoiceAutomaticKPI.Checked = Convert.ToBoolean(Get("NB_InvoiceAutomaticKPI"));

            this.lkpPD_OBRPDV.EditValue = Get("PD_OBRPDV");
            this.txtPD_EPoreznaDir.Text = Get("PD_EPoreznaDir");

            this.lkpPR_NacinPlacanja.EditValue = Get("PR_NacinPlacanja");
            this.lkpSK_NacinPlacanja.EditValue = Get("SK_NacinPlacanja");
            this.lkpNB_NacinPlacanja.EditValue = Get("NB_NacinPlacanja");
            this.lkpPD_NacinPlacanja.EditValue = Get("PD_NacinPlacanja");

            this.lkpSKL_PeriodInventure.EditValue = Get("SKL_PeriodInventure");
            this.chkSKL_NegativnaZaliha.Checked = Convert.ToBoolean(Get("SKL_NegativnaZaliha"));
            this.chkSKL_IspisCijene.Checked = Convert.ToBoolean(GetPod("SKL_IspisCijene"));

            this.lkpServis_Radnik.EditValue = GetPod("Servis_IDRadnik");
            this.lkpServis_Roba.EditValue = GetPod("Servis_IDRoba");

            // Runs last, so any directory that does not exist is replaced after all stored values
            // have been loaded. It still runs before inLoad is cleared.
            CheckDirs();

            inLoad = false;
        }

        /// <summary>
        /// Checks the paths currently in the text boxes, not the stored values. For each missing
        /// directory it puts the AppSpecific default path into the box and calls
        /// AppSpecific.CreateDefaultDirIfDoesNotExists with that option key and ctx. Any exception
        /// is shown and swallowed, so loading goes on.
        /// </summary>
        private void CheckDirs()
        {
            // Dir provjera
            try
            {
                if (!Directory.Exists(this.txtDefaultOutputDir.Text))
                {
                    this.txtDefaultOutputDir.Text = AppSpecific.DefaultOutputDir();
                    AppSpecific.CreateDefaultDirIfDoesNotExists("DefaultOutputDir", ctx);
                }
                if (!Directory.Exists(this.txtSK_IzvodLoadDir.Text))
                {
                    this.txtSK_IzvodLoadDir.Text = AppSpecific.DefaultIzvodiLoadDir();
                    AppSpecific.CreateDefaultDirIfDoesNotExists("SK_IzvodLoadDir", ctx);
                }
                if (!Directory.Exists(this.txtSK_IzvodArchiveDir.Text))
                {
                    this.txtSK_IzvodArchiveDir.Text = AppSpecific.DefaultIzvodaArchiveDir();
                    AppSpecific.CreateDefaultDirIfDoesNotExists("SK_IzvodArchiveDir", ctx);
                }
                if (!Directory.Exists(this.txtPD_EPoreznaDir.Text))
                {
                    this.txtPD_EPoreznaDir.Text = AppSpecific.Default_PD_EPoreznaDir();
                    AppSpecific.CreateDefaultDirIfDoesNotExists("PD_EPoreznaDir", ctx);
                }

            }
            catch (Exception ex)
            {
                Util.DisplayErrorNoModule(ex, "Kreiranje direktorija lista i arhive izvoda", "Podešavanja/Opcije");
            }

        }


        /// <summary>
        /// Get and Set require the Opc row to exist. For a missing key, Find returns null and the
        /// property access throws.
        /// </summary>
        private string Get(string key)
        {
            Opc opc = ctx.Opc.Find(key);
            return opc.Val;
        }

        private void Set(string key, string val)
        {
            Opc opc = ctx.Opc.Find(key);
            opc.Val = val;
        }

        /// <summary>
        /// Find's key order must be company ID first and then the option key, matching the
        /// composite key of OpcPod.
        /// </summary>
        private string GetPod(string key)
        {
            // za svako poduzeće pojedinačno
            OpcPod opc = ctx.OpcPod.Find(Cfg.Instance.IDPod, key);
            if (opc != null)
            {
                return opc.Val;
            }
            // ako ne postoji set default vrijednost (kreirat će default opcPod)
            return AppSpecific.SetDefaultOpcPod(ctx, key).Val;
        }

        /// <summary>
        /// Unlike GetPod there is no fallback here. The row must already exist in ctx, normally
        /// because LoadRecord read the same key through GetPod.
        /// </summary>
        private void SetPod(string key, string val)
        {
            OpcPod opc = ctx.OpcPod.Find(Cfg.Instance.IDPod, key);
            opc.Val = val;
        }

        /// <summary>
        /// The form closes and the confirmation shows only after a successful save. If validation
        /// fails, the form stays open with its errors shown.
        /// </summary>
        private void SaveWithClose()
        {
            if (!SaveRecord()) return;
            Util.MBoxInfo("Postavke su spremljene!");
            Close();
        }

        /// <summary>
        /// Only the application-wide Opc rows are reset to their Def values; per-company OpcPod
        /// rows keep their values. CheckDirs here still sees the pre-reset paths in the text boxes.
        /// The SaveChanges, Reload and LoadRecord that follow store the defaults, refresh the
        /// cache, refill every editor and run CheckDirs again on the default paths.
        /// </summary>
        private void Reset()
        {
            if (MessageBox.Show("Vratiti sve vrijednosti postavki na inicijalne?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            foreach (Opc opc in ctx.Opc)
            {
                opc.Val = opc.Def;
            }
            CheckDirs();

            ctx.SaveChanges();
            Reload();
            LoadRecord();
        }

        /// <summary>
        /// Two validation passes run. ValidateChildren raises the controls' Validating events, and
        /// the ValidationEngine then checks its rules and marks the tabs with errors. Either one
        /// failing returns false before anything is changed.
        /// </summary>
        private bool SaveRecord()
        {
            if (!this.ValidateChildren()) return false;

            if (val.TabCtrl != null)
            {
                bool Success = val.PerformValidation();
                val.ShowTabErrors();
                if (!Success) return false;
            }

            Set("ShowMainTitle", chkShowMainTitle.Checked.ToString());
            Set("LogActions", chkLogActions.Checked.ToString());
            Set("SaveRestoreGridLayout", chkSaveRestoreGridLayout.Checked.ToString());
            Set("InvoiceAdvancedMode", chkInvoiceAdvancedMode.Checked.ToString());
            Set("InvoicePrintAfterSave", chkInvoicePrintAfterSave.Checked.ToString());
            Set("QuotePrintAfterSave", chkQuotePrintAfterSave.Checked.ToString());
            Set("InvoiceAutomaticPayedStatus", chkInvoiceAutomaticPayedStatus.Checked.ToString());
            Set("InvoiceAutomaticSK", chkInvoiceAutomaticSK.Checked.ToString());
            Set("InvoiceAutomaticVAT", chkInvoiceAutomaticVAT.Checked.ToString());
            Set("PR_InvoiceAutomaticKPI", chkPR_InvoiceAutomaticKPI.Checked.ToString());
            Set("Invoice2DBarCode", chkInvoice2DBarCode.Checked.ToString());
            Set("InvoiceShowPayementDataOnReport", chkInvoiceShowPayementDataOnReport.Checked.ToString());
            Set("SalesModulePrintDelivery", chkSalesModulePrintDelivery.Checked.ToString());
            SetPod("PR_AlternativniPozivNaBroj", chkPR_AlternativniPozivNaBroj.Checked.ToString());
            SetPod("PR_RobaPrikazZadnjeCijene", chkPR_RobaPrikazZadnjeCijene.Checked.ToString());
            SetPod("PR_BrziUpisStavke", chkPR_BrziUpisStavke.Checked.ToString());
            SetPod("NB_MarzaPosto", txtNB_MarzaPercent.Text);

            Set("ShowPrimVal", chkShowPrimVal.Checked.ToString());
            Set("ShowSecVal", chkShowSecVal.Checked.ToString());
            Set("ShowReportParams", chkShowReportParams.Checked.ToString());
            Set("ReportDefaultZoom", txtReportDefaultZoom.Text);

            // valute
            Val valPrim = ctx.Val.Find(lkpVALPrim.EditValue);
            Val valSec = ctx.Val.Find(lkpVALSec.EditValue);

            Set("LastGARROBEXExchgRateDate", Util.NullifyDate(dtTecaj.DateTime).ToString(System.Globalization.CultureInfo.InvariantCulture));
            Set("PrimaryCurrency", valPrim.KodNum.ToString());
            Set("SecondaryCurrency", valSec.KodNum.ToString());

            // mail
            SetPod("MailHost", txtMailHost.Text);
            SetPod("MailPort", txtMailPort.Text);
            SetPod("MailUser", txtMailUser.Text);
            SetPod("MailPass", StringCipher.Encrypt(txtMailPass.Text));
            SetPod("MailSSL", chkMailSSL.Checked.ToString());
            SetPod("MailFrom", txtMailFrom.Text);
            SetPod("MailCC", txtMailCC.Text);

            // e-Račun
            SetPod("ERacUser", txtERacUser.Text);
            SetPod("ERacPass", StringCipher.Encrypt(txtERacPass.Text));
            SetPod("ERacSwId", txtERacSwId.Text);

            // Pomoc
            Set("HelpPartnerURL_OIB", txtHelpPartnerURL_OIB.Text);
            Set("HelpPartnerURL_VAT", txtHelpPartnerURL_VAT.Text);
            Set("HelpBaseURL", txtHelpBaseURL.Text);
            Set("InvoiceFiskCheckURL", txtInvoiceFiskCheckURL.Text);
            Set("SalesModuleNumOfDecimals", txtSalesNumODecimals.Text);
            Set("AutoUpdateURL", this.txtAutoUpdateURL.Text);

            // Porezna stopa
            Set("IDPorezDet", this.lkpPorDet.EditValue.ToString());

            //Sistemske postavke
            Set("DefaultOutputDir", this.txtDefaultOutputDir.Text);
            Set("SK_IzvodArchive", this.chkSK_IzvodArchive.Checked.ToString());
            Set("SK_IzvodArchiveDir", this.txtSK_IzvodArchiveDir.Text);
            Set("SK_IzvodLoadDir", this.txtSK_IzvodLoadDir.Text);

            Set("NB_InvoiceAutomaticSK", this.chkNB_InvoiceAutomaticSK.Checked.ToString());
            Set("NB_InvoiceAutomaticVAT", this.chkNB_InvoiceAutomaticVAT.Checked.ToString());
            Set("NB_InvoiceAutomaticKPI", this.chkNB_InvoiceAutomaticKPI.Checked.ToString());

            Set("PD_OBRPDV", this.lkpPD_OBRPDV.EditValue.ToString());
            Set("PD_EPoreznaDir", this.txtPD_EPoreznaDir.Text);

            Set("PR_NacinPlacanja", this.lkpPR_NacinPlacanja.EditValue.ToString());
            Set("SK_NacinPlacanja", this.lkpSK_NacinPlacanja.EditValue.ToString());
            Set("NB_NacinPlacanja", this.lkpNB_NacinPlacanja.EditValue.ToString());
            Set("PD_NacinPlacanja", this.lkpPD_NacinPlacanja.EditValue.ToString());

            Set("SKL_PeriodInventure", this.lkpSKL_PeriodInventure.EditValue.ToString());
            Set("SKL_NegativnaZaliha", this.chkSKL_NegativnaZaliha.Checked.ToString());
            SetPod("SKL_IspisCijene", chkSKL_IspisCijene.Checked.ToString());


            // The service worker and item may be empty. A null EditValue is stored as an empty
            // string instead of throwing.
            SetPod("Servis_IDRadnik", this.lkpServis_Radnik.EditValue?.ToString() ?? "");
            SetPod("Servis_IDRoba", this.lkpServis_Roba.EditValue?.ToString() ?? "");

            // Every Set and SetPod above is committed in this one call. Reload then replaces the
            // cached Opc list, so code reading options through Cfg.Instance.Cache sees the new
            // values.
            ctx.SaveChanges();
            Reload();
            return true;
        }

        /// <summary>
        /// Only the Opc list is re-cached here; OpcPod values are not part of this refresh.
        /// </summary>
        private void Reload()
        {
            Cfg.Instance.Cache.Opc = ctx.Opc.ToList();
        }

        /// <summary>
        /// EnableAllowFocusChange runs validation when focus leaves a control but still lets the
        /// user move on, so errors are gathered and not trapped in one field. Ranges: mail text
        /// fields 0 to 200, report zoom 10 to 2000, sales decimals 2 to 3, margin percent 0 to 400.
        /// </summary>
        private void SetValidators()
        {
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            //Init collection of controls and attach validation delagates
            Dictionary<BaseEdit, List<ValItem>> valItems = new Dictionary<BaseEdit, List<ValItem>>();

            ValRules rules = new ValRules();
            valItems.Add(txtMailHost, new List<ValItem>() { new ValItem(rules.MinMax, "", new
                ValParamObject() { Min = 0, Max = 200 }) });
            valItems.Add(txtMailPort, new List<ValItem>() { new ValItem(rules.IsInt) });
            valItems.Add(txtMailUser, new List<ValItem>() { new ValItem(rules.MinMax, "", new 
                ValParamObject() { Min = 0, Max = 200 }) });
            valItems.Add(txtMailPass, new List<ValItem>() { new ValItem(rules.MinMax, "", new ValParamObject() { Min = 0, Max = 200 }) });

            valItems.Add(txtMailFrom, new List<ValItem>() { new ValItem(rules.MinMax, "", new ValParamObject() { Min = 0, Max = 200 }) });
            valItems.Add(txtMailCC, new List<ValItem>() { new ValItem(rules.MinMax, "", new ValParamObject() { Min = 0, Max = 200 }) });

            valItems.Add(lkpPorDet, new List<ValItem>() { new ValItem(rules.LkpNotNull) });
            valItems.Add(txtDefaultOutputDir, new List<ValItem>() { new ValItem(rules.IsDir) });
            valItems.Add(txtSK_IzvodArchiveDir, new List<ValItem>() { new ValItem(rules.IsDir) });
            valItems.Add(txtSK_IzvodLoadDir, new List<ValItem>() { new ValItem(rules.IsDir) });

            valItems.Add(txtReportDefaultZoom, new List<ValItem>() { new ValItem(rules.IsIntRange, "", new ValParamObject() { Min = 10, Max = 2000 }) });
            valItems.Add(txtSalesNumODecimals, new List<ValItem>() { new ValItem(rules.IsIntRange, "", new ValParamObject() { Min = 2, Max = 3 }) });


            valItems.Add(txtNB_MarzaPercent, new List<ValItem>() { new ValItem(rules.IsDecimalRange, "", new ValParamObject() { Min = 0, Max = 400 }) });

            // The engine is bound to tabMain so that ShowTabErrors can point at the tab holding a
            // failing editor.
            val = new ValidationEngine(this, valItems);
            val.TabCtrl = this.tabMain;
        }

        /// <summary>
        /// The convert button starts hidden and in red. It becomes visible when the EUR_Conversion
        /// row is created here, and that row is saved at once with empty Def and Val and stamped
        /// with the current user and time. It also becomes visible when an existing row still has
        /// an empty Val. Any other Val keeps it hidden.
        /// </summary>
        private void InsertEURConversion()
        {
            this.btnEURConvert.Visible = false;
            this.btnEURConvert.ForeColor = Color.Red;

            if (ctx.Opc.Find("EUR_Conversion") == null) // ne postoji
            {
                ctx.Opc.Add(new Opc { ID = "EUR_Conversion", Def = "", Val = "", SYSPOS = 0, SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr });
                ctx.SaveChanges();
                this.btnEURConvert.Visible = true;
                return;
            }

            Opc opcEURConv = ctx.Opc.Find("EUR_Conversion");
            if (opcEURConv == null)
            {
                this.btnEURConvert.Visible = true;
                return;
            }
            if (opcEURConv.Val == "")
            {
                this.btnEURConvert.Visible = true;
                return;
            }
        }

        /// <summary>
        /// Asks for confirmation, then returns without doing anything if the EUR_Conversion row is
        /// missing. Otherwise it opens the modal EURConv dialog, and the form refreshes only when
        /// that dialog reports success.
        /// </summary>
        private void BtnEURConvert_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                "Konverzija valute ne EURO može se izvesti samo jednom!\r\nPrije konverzije potrebno je napraviti sigurnosu kopiju baze!\r\n\r\nDa li ste osigurali sigurnosu kopiju (backup) baze?",
                "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (ctx.Opc.Find("EUR_Conversion") == null) // ne postoji, vjerojatno je bila Hrvatska kuna, 
            {
                return;
            }

            var ec = new EURConv();
            ec.MainForm = Cfg.Instance.MainForm;

            ec.ShowDialog();
            if (ec.ConversionSusccessful)
            {
                this.btnEURConvert.Visible = false;

                // Marks the HelpInfo screen as dirty through Cfg after a successful conversion.
                Cfg.Instance.DirtyScreen(typeof(HelpInfo));

                // A new context drops every entity tracked by the old one. Reload and LoadRecord
                // therefore read the values again from the database, not from the entities the old
                // context still held.
                ctx = new FenneLiaEntities();
                Reload();
                LoadRecord();
            }
        }
    }
}
