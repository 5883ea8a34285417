/*
 * Edits one document template record. In Edit mode LoadRecord fetches the record from ctx by IDRec
 * and fills the name, RDLC, header, footer and marketing editors and the two picture boxes; for a
 * template whose VS is not 0 it also loads the company's VS 0 master into recMaster. Each inherit
 * check box switches its editor or picture between the master's value and the record's own value.
 * Loaded pictures are copied into the DocPics data folder, and rec keeps only their file names.
 * SaveRecord writes the editor state back into rec, stores inherited texts as empty and stores the
 * master's file name for inherited pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Model;
using FenneLia.Reports;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditDocTemplate : XtraFormEditable
    {
        #region Fields
        /// <summary>
        /// Not a designer control: AddBarButton creates it, so it is null until the constructor has
        /// run AddBarButton.
        /// </summary>
        private BarButtonItem btnPreview;
        /// <summary>
        /// Record being edited. Edit mode replaces it with the ctx lookup; New mode keeps this
        /// fresh instance.
        /// </summary>
        DocTemplate rec = new DocTemplate();
        /// <summary>
        /// VS 0 template of the current company. LoadRecord replaces it only when the edited
        /// record's VS is not 0, so until then handlers read the values of an empty DocTemplate.
        /// </summary>
        DocTemplate recMaster = new DocTemplate();
        FenneLiaVal valMax;
        #endregion
        #region ctor
        public EditDocTemplate()
        {
            InitializeComponent();
            // Must run after InitializeComponent and before SetEvents, because SetEvents attaches
            // ItemClick to the button this call creates.
            AddBarButton();
            SetEvents();
        }
        private void SetEvents()
        {
            Load += EditDocTemplate_Load;
            btnPreview.ItemClick += btnPreview_ItemClick;
            chkHeaderTextInherit.CheckedChanged += chkHeaderTextInherit_CheckedChanged;
            chkFooterTextInherit.CheckedChanged += chkFooterTextInherit_CheckedChanged;
            chkMarketingInherit.CheckedChanged += chkMarketingInherit_CheckedChanged;
            chkPicHeaderInherit.CheckedChanged += chkPicHeaderInherit_CheckedChanged;
            chkPicFooterInherit.CheckedChanged += chkPicFooterInherit_CheckedChanged;
            btnHeaderLogoPic.Click += btnHeaderLogoPic_Click;
            btnFooterSignPic.Click += btnLoadFooterSignPic_Click;
            btnHeaderDelPic.Click += btnDelHeaderPic_Click;
            btnFooterDelPic.Click += btnDelFooterPic_Click;
            KeyDown += new KeyEventHandler(EditDocTemplate_KeyDown);
        }

        private void EditDocTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // When focus is in the inner text box of a MemoEdit, keys stay with the memo and are
            // not passed to ProcessKeyHandlers, so typing in the multi-line editors is not treated
            // as a form shortcut.
            if (ActiveControl.Parent is MemoEdit)
                return;
            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// The delete and load buttons only forward a PicType, which chooses the picture box and
        /// the rec field that ClearPic or OpenPic changes.
        /// </summary>
        private void btnDelFooterPic_Click(object sender, EventArgs e)
        {
            ClearPic(PicType.Sign);
        }

        private void btnDelHeaderPic_Click(object sender, EventArgs e)
        {
            ClearPic(PicType.Logo);
        }

        private void btnLoadFooterSignPic_Click(object sender, EventArgs e)
        {
            OpenPic(PicType.Sign);
        }

        private void btnHeaderLogoPic_Click(object sender, EventArgs e)
        {
            OpenPic(PicType.Logo);
        }

        /// <summary>
        /// Changes only what is displayed: rec.HeaderLogoPicPath is left alone here, and SaveRecord
        /// copies the master's name when the box is checked.
        /// </summary>
        private void chkPicHeaderInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPicHeaderInherit.Checked)
            {
                LoadPic(recMaster.HeaderLogoPicPath, picHeaderLogo, recMaster.VS);
            }
            else
            {
                LoadPic(rec.HeaderLogoPicPath, picHeaderLogo, recMaster.VS);
            }
        }

        private void chkPicFooterInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPicFooterInherit.Checked)
            {
                LoadPic(recMaster.SignPicPath, picFooterSign, recMaster.VS);
            }
            else
            {
                LoadPic(rec.SignPicPath, picFooterSign, recMaster.VS);
            }
        }

        /// <summary>
        /// Checking overwrites the memo with the master's text and disables it. Unchecking shows
        /// rec's stored text, so anything typed but not yet saved is not restored.
        /// </summary>
        private void chkMarketingInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMarketingInherit.Checked)
            {
                memMarketing.Text = recMaster.MarketingText;
            }
            else
            {
                memMarketing.Text = rec.MarketingText;
            }
            memMarketing.Enabled = !chkMarketingInherit.Checked;
        }

        private void chkHeaderTextInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHeaderTextInherit.Checked)
            {
                memHeaderText.Text = recMaster.HeaderText;
            }
            else
            {
                memHeaderText.Text = rec.HeaderText;
            }
            memHeaderText.Enabled = !chkHeaderTextInherit.Checked;
        }


        private void chkFooterTextInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFooterTextInherit.Checked)
            {
                memFooterText.Text = recMaster.FooterText;
            }
            else
            {
                memFooterText.Text = rec.FooterText;
            }
            memFooterText.Enabled = !chkFooterTextInherit.Checked;
        }

        void btnPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
           var ok = true;
           // Save(false) is skipped when Cfg.Instance.IDPod is 9999, the same case in which
           // SaveRecord refuses to write. The preview then runs on the record as last stored.
           if(Cfg.Instance.IDPod != 9999)
           {
              ok= Save(false);
           }
           if(ok)
           {
               var src = new ReportSources(){VS = rec.VS, MainForm = this };
               src.Empty();
           }
        }
        /// <summary>
        /// Clearing stores a real file name, "Empty.png", instead of nothing, so LoadPic later
        /// finds a file. The rec field is set before the inherit box is unchecked, so the
        /// CheckedChanged handler reloads the same blank picture.
        /// </summary>
        private bool ClearPic(PicType picType)
        {
            try
            {
                // The file name is appended directly to the AppDataRoot result. If Empty.png is
                // missing, LoadPicFromFile keeps the old image, but rec still gets the name.
                var appPic = AppSpecific.AppDataRoot(AppSpecific.AppDataDir.DocPics) + string.Format("{0}", "Empty.png");
                string name = Path.GetFileName(appPic);

                switch (picType)
                {
                    case PicType.Logo:
                        LoadPicFromFile(appPic, picHeaderLogo);
                        rec.HeaderLogoPicPath = name;
                        chkPicHeaderInherit.Checked = false;
                        break;
                    case PicType.Sign:
                        LoadPicFromFile(appPic, picFooterSign);
                        rec.SignPicPath = name;
                        chkPicFooterInherit.Checked = false;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// If the dialog is cancelled, nothing changes and the method returns true. Any exception
        /// is shown in full and the method returns false.
        /// </summary>
        private bool OpenPic(PicType picType)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();

            try
            {
                DialogResult result = dlgOpen.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The copy is named from rec.IDPod, rec.VS and the PicType name. Loading again
                    // for the same record and type with the same extension therefore overwrites
                    // the earlier copy.
                    var appPic = AppSpecific.AppDataRoot(AppSpecific.AppDataDir.DocPics) + string.Format("{0}_{1}_{2}.{3}", rec.IDPod,rec.VS,Enum.GetName(typeof(PicType),picType), Path.GetExtension(dlgOpen.FileName));

                    // The picture is displayed from the copy in DocPics, not from the source path,
                    // so what is shown matches the file whose name is stored in rec.
                    System.IO.File.Copy(dlgOpen.FileName, appPic, true);

                    string name = Path.GetFileName(appPic);

                    switch (picType)
                    {
                        case PicType.Logo:
                            LoadPicFromFile(appPic, picHeaderLogo);
                            rec.HeaderLogoPicPath = name;
                            chkPicHeaderInherit.Checked = false;
                            break;
                        case PicType.Sign:
                            LoadPicFromFile(appPic, picFooterSign);
                            rec.SignPicPath = name;
                            chkPicFooterInherit.Checked = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }

            return true;
        }

        #endregion

        #region Events

        #region DisplayFile
        void DisplayFile(string fileName, PictureBox picBox)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                Bitmap b = new Bitmap(fs);
                picBox.Image = (Bitmap)b.Clone();
            }
        }
        #endregion
        /// <summary>
        /// Runs on form load and fills the button icons and the variables page.
        /// </summary>
        void EditDocTemplate_Load(object sender, EventArgs e)
        {
            LoadIcons();
            LoadVars();
        }

        private void LoadVars()
        {
            string vars = "Prilikom podešavanja Zaglavlja, Podnožja i Marketing teksta možete koristiti varijable koje će automatski preuzeti vrijednosti iz podataka o partneru vezanog na poduzeće.";
            vars += "\r\n";
            vars += "\r\nDostupne su slijedeće varijable s trenutnim vrijednostima:";
            vars += "\r\n";

            FenneLia.Helper.DocTemplate helper = new FenneLia.Helper.DocTemplate();
            var empVars = helper.GetDocTempVars();

            foreach (var item in empVars.OrderBy(x=>x.Key))
            {
                vars += "\r\n" + String.Format("{0} = {1}", "@" + item.Key, item.Value);
            }

            memVar.Text = vars;
        }

        /// <summary>
        /// Intentionally empty: keys are handled through the KeyDown handler attached in SetEvents.
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }
        public override void InitEditors()
        {
        }

        public override void LoadRecord()
        {
            // Built from ctx on each load, whatever the edit mode.
            valMax = new FenneLiaVal(ctx);

            switch (EditMode)
            {
                case FormEditMode.Edit:
                    rec = ctx.DocTemplate.Find(IDRec);

                    lblTemplateName.Text = rec.TemplateName;
                    txtDocNameOnReport.Text = rec.DocNameOnReport;
                    txtRDLCName.Text = rec.RDLCName;
                    memHeaderText.Text = rec.HeaderText;
                    // Inherit flags are stored as integers: 0 reads as false, any other value as
                    // true. SaveRecord writes them back as 0 or 1.
                    chkHeaderTextInherit.Checked = Convert.ToBoolean(rec.HeaderTextInherit);
                    memFooterText.Text = rec.FooterText;
                    chkFooterTextInherit.Checked = Convert.ToBoolean(rec.FooterTextInherit);
                    memMarketing.Text = rec.MarketingText;
                    chkMarketingInherit.Checked = Convert.ToBoolean(rec.MarketingTextInherit);
                    LoadPic(rec.HeaderLogoPicPath, picHeaderLogo,rec.VS);
                    chkPicHeaderInherit.Checked = Convert.ToBoolean(rec.HeaderLogoPicPathInherit);
                    LoadPic(rec.SignPicPath, picFooterSign, rec.VS);
                    chkPicFooterInherit.Checked = Convert.ToBoolean(rec.SignPicPathInherit);

                    // VS 0 marks the master itself. There is nothing for it to inherit from, so
                    // the inherit boxes are hidden and its document name cannot be edited.
                    if(rec.VS == 0)
                    {
                        txtDocNameOnReport.SetControlReadOnly();
                        chkHeaderTextInherit.Visible=false;
                        chkFooterTextInherit.Visible=false;
                        chkMarketingInherit.Visible=false;
                        chkPicHeaderInherit.Visible=false;
                        chkPicFooterInherit.Visible=false;
                    }
                    else
                    {
                        // The master is looked up by Cfg.Instance.IDPod, not by rec.IDPod. First
                        // throws if that company has no VS 0 template.
                        recMaster = ctx.DocTemplate.Where(x => x.VS==0 && x.IDPod==Cfg.Instance.IDPod).First();
                        // Setting the check boxes above can fire their handlers while recMaster is
                        // still empty, so these blocks apply the real master text and pictures
                        // once recMaster is loaded.
                        if(chkHeaderTextInherit.Checked)
                        {
                            memHeaderText.Text = recMaster.HeaderText;
                            memHeaderText.Enabled = false;
                        }
                        if(chkFooterTextInherit.Checked)
                        {
                            memFooterText.Text = recMaster.FooterText;
                            memFooterText.Enabled = false;
                        }
                        if(chkMarketingInherit.Checked)
                        {
                            memMarketing.Text = recMaster.MarketingText;
                            memMarketing.Enabled = false;
                        }
                        if(chkPicHeaderInherit.Checked)
                        {
                            LoadPic(recMaster.HeaderLogoPicPath, picHeaderLogo, recMaster.VS);
                        }
                        if(chkPicFooterInherit.Checked)
                        {
                            LoadPic(recMaster.SignPicPath, picFooterSign, recMaster.VS);
                        }
                    }

                    break;
                // New mode loads nothing: rec stays a fresh DocTemplate and recMaster stays empty.
                case FormEditMode.New:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The picture box is cleared first, so a missing file leaves it empty. A null name makes
        /// the path equal to the folder itself, File.Exists returns false, and the box stays empty.
        /// </summary>
        private void LoadPic(string picName, PictureBox picBox, int vs)
        {
            var dataPath = AppSpecific.AppDataRoot(AppSpecific.AppDataDir.DocPics);

            picBox.Image = null;
            var appPic = dataPath + picName;

            if (File.Exists(appPic))
            {
                FileStream FS = new FileStream(appPic, FileMode.Open, FileAccess.Read);
                picBox.Image = Image.FromStream(FS);
                FS.Close();
            }

        }
        /// <summary>
        /// Takes a full path, unlike LoadPic. If the file is missing, the picture box keeps its
        /// previous image.
        /// </summary>
        private void LoadPicFromFile(string picFile, PictureBox picBox)
        {
            if (File.Exists(picFile))
            {
                FileStream FS = new FileStream(picFile, FileMode.Open, FileAccess.Read);
                picBox.Image = Image.FromStream(FS);
                FS.Close();
            }
        }
        /// <summary>
        /// Hands the current record to the base form as EntityRec.
        /// </summary>
        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        public override bool SaveRecord()
        {
            // Writing is refused when Cfg.Instance.IDPod is 9999, unless the Ctrl key is held
            // during save or Util.IsTest() returns true.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control && !Util.IsTest() && Cfg.Instance.IDPod == 9999)
            {
                Util.MBoxErr("Promjena podataka za testno poduzeće FenneLia nije dozvoljena!");
                return false;
            }
            rec.HeaderTextInherit = Convert.ToInt32(chkHeaderTextInherit.Checked);
            rec.FooterTextInherit = Convert.ToInt32(chkFooterTextInherit.Checked);
            rec.MarketingTextInherit = Convert.ToInt32(chkMarketingInherit.Checked);
            rec.HeaderLogoPicPathInherit = Convert.ToInt32(chkPicHeaderInherit.Checked);
            rec.SignPicPathInherit = Convert.ToInt32(chkPicFooterInherit.Checked);
            rec.DocNameOnReport = txtDocNameOnReport.Text;
            rec.RDLCName = txtRDLCName.Text;

            // An inherited text is stored as an empty string, so the record keeps no copy of its
            // own. For example, with header inherit checked, HeaderTextInherit becomes 1 and
            // HeaderText becomes "".
            if (!chkHeaderTextInherit.Checked)
            {
                rec.HeaderText = memHeaderText.Text;
            }
            else
            {
                rec.HeaderText = "";
            }

            if (!chkFooterTextInherit.Checked)
            {
                rec.FooterText = memFooterText.Text;
            }
            else
            {
                rec.FooterText = "";
            }
            if (!chkMarketingInherit.Checked)
            {
                rec.MarketingText = memMarketing.Text;
            }
            else
            {
                rec.MarketingText = "";
            }

            // Inherited pictures keep the master's file name rather than an empty value. After
            // reloading, unchecking the box therefore shows the master's picture until a new one
            // is loaded.
            if(chkPicHeaderInherit.Checked)
            {
                rec.HeaderLogoPicPath = recMaster.HeaderLogoPicPath;

            }
            if(chkPicFooterInherit.Checked)
            {
                rec.SignPicPath = recMaster.SignPicPath;
            }

            // Stamps the time and user of the change, then passes rec to the base form as RecData.
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;
            return true;
        }

        public override void SetValidators()
        {
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>> valItems = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules valRules = new ValRules();

            // The document-name rule, 2 to 50 characters, applies only to non-master templates,
            // whose name can be edited. It reads rec.VS, so it depends on LoadRecord having run
            // first.
            if(rec.VS != 0)
            {
                valItems.Add(txtDocNameOnReport, new List<ValItem>(){
                    new ValItem(valRules.MinMax, "", new ValParamObject(){Min=2, Max=50}),
                });
            }
               
            // The remaining rules only cap the length (RDLC name 200, header and footer 500,
            // marketing 1000) and allow empty values.
            valItems.Add(txtRDLCName, new List<ValItem>(){
                new ValItem(valRules.MinMax, "", new ValParamObject(){Min=0, Max=200}),
            });
            valItems.Add(memHeaderText, new List<ValItem>() {
                new ValItem(valRules.MinMax, "", new ValParamObject(){Min=0, Max=500}),
            });
            valItems.Add(memFooterText, new List<ValItem>() {
                new ValItem(valRules.MinMax, "", new ValParamObject(){Min=0, Max=500}),
            });
            valItems.Add(memMarketing, new List<ValItem>() {
                new ValItem(valRules.MinMax, "", new ValParamObject(){Min=0, Max=1000}),
            });
  
            val = new ValidationEngine(this, valItems);
            // Passes the tab control to the validation engine, because most validated editors sit
            // on its pages.
            val.TabCtrl = tabCtrl;
        }
        #endregion
        #region Private Method
        /// <summary>
        /// The icons come from the shared Cfg image list by key. ImageList returns index -1 or a
        /// null image if a key is missing. The numbered marker labels are recoloured dark blue
        /// here, replacing the red set in the designer.
        /// </summary>
        private void LoadIcons()
        {
            ImageList buttonImages = Cfg.Instance.ButtonImages;
            btnPreview.ImageIndex = buttonImages.Images.IndexOfKey("view");
            btnHeaderDelPic.Image = buttonImages.Images["actdel"];
            btnHeaderLogoPic.Image = buttonImages.Images["actopen"];
            btnFooterDelPic.Image = buttonImages.Images["actdel"];
            btnFooterSignPic.Image = buttonImages.Images["actopen"];
            var labelCollection = new List<LabelControl>{lb1,lb2,lb3,lb4,lb5,lb6};
            foreach (LabelControl label in labelCollection)
            {
                label.BackColor = System.Drawing.Color.DarkBlue;
            }
        }
        public void AddBarButton()
        {

            // Created on the base form's barMgr and linked into barMain with BeginGroup set, so it
            // starts a new group in that bar.
            btnPreview = new BarButtonItem(barMgr, "Predpregled(Preview)");
            var linkPersisPregled = new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnPreview, BarItemPaintStyle.CaptionGlyph);
            linkPersisPregled.BeginGroup = true;
            barMain.LinksPersistInfo.Add(linkPersisPregled);

        }
        #endregion
        #region ENUMBERS
        /// <summary>
        /// Enum.GetName puts each member's name into the copied file names in OpenPic. Renaming a
        /// member changes the names of new copies but not the names already stored in records.
        /// </summary>
        private enum PicType
        {
            Logo,
            Sign,
        }
        #endregion
    }
}
