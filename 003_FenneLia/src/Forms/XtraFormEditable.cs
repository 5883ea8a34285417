/*
 * Provides a base DevExpress edit form for one record. On Load it sets the bar images and then
 * calls the overridable hooks InitEditors, LoadRecord, GetEntityRecVal and SetValidators, in that
 * order, before it snapshots the editor values as a checksum. Saving runs validation, then the
 * SaveRecord hook, then ctx.SaveChanges, and then refreshes the checksum and may close the form.
 * Closing compares the snapshot with the current values and asks before discarding edits. After
 * Shown, a background worker puts the last change time and user of EntityRec on the status bar,
 * and the key handling turns Up, Down and Enter into focus moves.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using CALNELIA.Utility;
using FenneLia.Model;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public class XtraFormEditable : XtraForm, IEditForm
    {
        /// <summary>
        /// Used by DisableButton, which acts only on Save.
        /// </summary>
        public enum Button
        {
            Save = 0
        }

        public DevExpress.XtraBars.BarManager barMgr;
        public DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarStaticItem lblChanged;

        /// <summary>
        /// Two contexts. ctx collects the edits that SaveInternal commits and also serves the user
        /// lookup in bw_DoWork. ctxRead has change detection switched off in the constructor.
        /// </summary>
        public FenneLiaEntities ctx = new FenneLiaEntities();
        public FenneLiaEntities ctxRead = new FenneLiaEntities();
        internal CALNELIA.Validation.ValidationEngine val;

        public bool PreventClose { get; set; }

        internal ModelLocal.MenuItem Module { get; set; }
        public object IDRec { get; set; }
        public bool Canceled { get; set; }
        /// <summary>
        /// Holds the baseline that FormClosing compares against. It is set after Load and after
        /// every successful save.
        /// </summary>
        private string Checksum { get; set; }
        public FormEditMode EditMode { get; set; }
        public object RecData { get; set; }
        public object EntityRec { get; set; }
        public Form MainForm { get; set; }
        /// <summary>
        /// True only while SaveInternal runs, through either Save overload.
        /// </summary>
        public bool InSave;
        public bool IsReadoOnly;


        public XtraFormEditable()
        {
            InitializeComponent();

            // Canceled stays true unless SaveInternal completes a save, so a caller can tell
            // whether anything was written.
            Canceled = true;
            PreventClose = false;


            SetPrivateEvents();

            ctxRead.Configuration.AutoDetectChangesEnabled = false;

        }

        private void SetPrivateEvents()
        {
            this.Load += new EventHandler(XtraFormEditable_Load);
            this.Shown += new EventHandler(XtraFormEditable_Shown);
            this.FormClosing += new FormClosingEventHandler(XtraFormEditable_FormClosing);
            this.FormClosed += XtraFormEditable_FormClosed;

            this.btnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCancel_ItemClick);
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);

            AttachKeyHandlers();
        }

        private void XtraFormEditable_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cfg.Log(Module, "Uređivanje kraj");
        }

        public virtual void AttachKeyHandlers()
        {
            this.KeyDown += ProcessKeyHandlers;
        }

        public void ProcessKeyHandlers(object sender, KeyEventArgs e)
        {
            // When the sender is an EditRoba with its grid active, the grid keeps its own keys.
            EditRoba rob = sender as EditRoba;
            if(rob != null && rob.IsGridActive())
            {
                return;
            }

            // Alt combinations pass through untouched.
            if(e.Modifiers == Keys.Alt)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Shift+Tab moves focus backward. Handled stops the focused editor from also
                    // acting on the arrow key.
                    SendKeys.Send("+{TAB}"); e.Handled = true; break;
                case Keys.Down:
                    SendKeys.Send("{TAB}"); e.Handled = true; break;

                // Enter advances focus, except when the focused control's parent is a MemoEdit.
                // Enter is not marked handled.
                case Keys.Return:
                    if (!(((Form)sender).ActiveControl.Parent is MemoEdit))
                    {
                        SendKeys.Send("{TAB}");
                    }
                    break;

                // The numeric-pad decimal key sends a Right arrow, but only when the focused
                // control sits in a DateEdit.
                case Keys.Decimal:
                    if(IsDateEdit(sender))
                    {
                        SendKeys.Send("{RIGHT}");
                    }
                    break;

                case Keys.F8:
                    Util.SaveScreenshootFromGraphics(this, Module, "edit");
                    break;
            }
        }

        /// <summary>
        /// Returns false when the sender is not a Form, as with an EditRoba sender.
        /// </summary>
        bool IsDateEdit(object sender)
        {
            Form form = sender as Form;

            if (form == null)
                return false;

            if (form.ActiveControl.Parent is DevExpress.XtraEditors.DateEdit)
            {
                return true;
            }

            return false;

        }

        private void XtraFormEditable_Load(object sender, EventArgs e)
        {
            // The designer creates the form too, and these steps would call unset members such as
            // MainForm.
            if (!DesignMode)
            {
                // The order matters. The record must be loaded before the entity values and
                // validators use it, and SaveChecksum runs last so the loaded values become the
                // baseline. Otherwise closing an untouched form would prompt.
                LoadMenuBar();

                if (Module != null) Cfg.Log(Module, "Uređivanje - početak");
                InitEditors();

                LoadRecord();
                GetEntityRecVal();
                SetValidators();
                SaveChecksum();

                // MainForm must be assigned before the form loads.
                MainForm.Cursor = Cursors.Default;
                lblChanged.Caption = "";
                if (EditMode == FormEditMode.New)
                {
                    lblChanged.Caption = "Upis novog podatka ...";
                }
            }
        }

        public virtual void InitEditors()
        {

        }
        private void XtraFormEditable_Shown(object sender, EventArgs e)
        {
            // Read-only mode is applied after Load has filled the editors.
            if (IsReadoOnly)
            {
                CALNELIA.Utility.DevEx.MakeFormReadOnly(this, new HashSet<string>());
            }

            DoBackground();

        }

        public virtual void GetEntityRecVal()
        {

        }

        /// <summary>
        /// The worker receives EntityRec as its argument, so a null entity ends the work at once.
        /// </summary>
        private void DoBackground()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += bw_DoWork;
            bw.RunWorkerAsync(this.EntityRec);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e
            )
        {
            // A new record has no change history to show.
            if (e.Argument == null || EditMode == FormEditMode.New) return;

            // By reflection, EntityRec must expose SysTime and SysUser properties. The SysUser
            // value is the key passed to ctx.Usr.Find.
            var sysTime = EntityRec.GetType().GetProperty("SysTime").GetValue(EntityRec);
            var id = EntityRec.GetType().GetProperty("SysUser").GetValue(EntityRec);

            Model.Usr usr = ctx.Usr.Find(id);

            string userName = "";
            if (usr != null) userName = usr.Naziv;

            // DoWork runs off the UI thread, so the label update is marshalled back with Invoke.
            // {1} shows the date, time and weekday, {0} the user name (empty when not found) and
            // {2} the elapsed time.
            this.Invoke(new Action(()
                =>
            {
                this.lblChanged.Caption = string.Format("Ažurirano: {1:dd.MM.yyyy HH:mm:ss, dddd}, {0} - {2}", userName, sysTime, CALNELIA.Utility.Util.GetElapsed(sysTime));
            }));
        }

        /// <summary>
        /// Every subclass must override this, because the base throws and Load calls it.
        /// </summary>
        public virtual void LoadRecord()
        {
            throw new Exception("LoadRecord not imeplemented");
        }

        /// <summary>
        /// Every subclass must override this too. Load calls it, and CheckValidation dereferences
        /// val.
        /// </summary>
        public virtual void SetValidators()
        {
            throw new Exception("SetValidators not imeplemented");
        }

        /// <summary>
        /// When Save throws, its own cursor reset is skipped, so it is restored here. Entity
        /// validation messages from ctx are added to the error shown.
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                string st = Util.GetValidationErrors(ctx);
                Util.DisplayError(ex, st, Module);
            }
        }

        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cancel();
        }

        public virtual void PreValidation()
        {
        }

        public virtual void PostValidation()
        {

        }
        /// <summary>
        /// Return true to have SaveInternal commit ctx. Return false to stop without writing.
        /// </summary>
        public virtual bool SaveRecord()
        {
            throw new NotImplementedException("Save record not implemented!");
        }

        /// <summary>
        /// Lets callers save without closing by passing false.
        /// </summary>
        public bool Save(bool flagClose)
        {
            this.Cursor = Cursors.WaitCursor;

            this.InSave = true;
            bool result = SaveInternal(flagClose);
            this.InSave = false;
            this.Cursor = Cursors.Default;

            return result;
        }

        bool Save()
        {
            this.Cursor = Cursors.WaitCursor;

            this.InSave = true;
            bool result = SaveInternal(true);
            this.InSave = false;
            this.Cursor = Cursors.Default;
            
            return result;
        }

        /// <summary>
        /// PreValidation and PostValidation run on both paths. When the validation engine has a tab
        /// control, its result decides and the tab errors are shown. Otherwise WinForms
        /// ValidateChildren decides.
        /// </summary>
        public bool CheckValidation()
        {
            bool valid = true;

            PreValidation();

            if (val.TabCtrl != null)
            {
                bool temp = val.PerformValidation();
                val.ShowTabErrors();
                valid = temp;
            }
            else
            {
                valid = this.ValidateChildren();
            }

            PostValidation();
            return valid;
        }
        /// <summary>
        /// SaveChecksum runs before Close so FormClosing finds no difference and does not prompt
        /// after a save.
        /// </summary>
        bool SaveInternal(bool withClose)
        {
            if (CheckValidation() == false)
                return false;

            if(SaveRecord())
            {
                ctx.SaveChanges();
                SaveChecksum();

                Canceled = false;

                PostSave();

                // PreventClose keeps the form open even after a closing save.
                if (withClose && !PreventClose)
                    this.Close();

                return true;
            }

            return false;
        }

        public virtual void PostSave()
        {

        }

        /// <summary>
        /// The closing check in FormClosing still runs, so unsaved edits prompt.
        /// </summary>
        public virtual void Cancel()
        {
            this.Close();
        }

        private void XtraFormEditable_FormClosing(object sender, FormClosingEventArgs e)
        {

            // OK lets the close continue. Cancel sets e.Cancel and keeps the form open with its
            // edits.
            if (Checksum != GetChecksum())
            {
                var result = MessageBox.Show("Podaci su mijenjani!\r\n\r\nZanemariti promjene i izaći?"  , "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
                if (result == DialogResult.OK) return;
                e.Cancel = true;
            }
        }

        public void SaveChecksum()
        {
            Checksum = GetChecksum();
        }
        /// <summary>
        /// Builds a concatenation rather than a hash, with each value prefixed by "|". For example,
        /// editors holding "A" and 2 give "|A|2". Order follows the control tree, so the same
        /// controls always yield comparable strings.
        /// </summary>
        public string GetChecksum()
        {
            List<string> bag = new List<string>();

            GetChecksumRec(this.Controls, bag);

            string chksum = "";

            bag.ForEach(x => { chksum = chksum + "|" + x; });

            return chksum;
        }

        /// <summary>
        /// Descends into children first, then records the control itself. The type checks use exact
        /// GetType matches, so a subclass of TextEdit falls through to the BaseEdit branch and
        /// contributes its EditValue. A ComboBoxEdit contributes SelectedIndex, not its value.
        /// Controls that are not BaseEdit add nothing.
        /// </summary>
        public void GetChecksumRec(Control.ControlCollection cc, List<string> bag)
        {
            foreach (Control c in cc)
            {
                if (c.Controls.Count > 0)
                {
                    GetChecksumRec(c.Controls, bag);
                }

                // Matches only the plain WinForms Label type.
                if (c.GetType() == typeof(Label))
                    continue;

                if (c.GetType() == typeof(TextEdit))
                {
                    TextEdit te = c as TextEdit;
                    bag.Add(te.Text);
                    continue;
                }

                if (c.GetType() == typeof(ComboBoxEdit))
                {
                    ComboBoxEdit cb = c as ComboBoxEdit;
                    bag.Add(cb.SelectedIndex.ToString());
                    continue;
                }

                if (c.GetType() == typeof(ButtonEdit))
                {
                    ButtonEdit be = c as ButtonEdit;
                    bag.Add(be.EditValue == null ? "" : be.EditValue.ToString());
                    continue;
                }

                if (c.GetType() == typeof(GridLookUpEdit))
                {
                    GridLookUpEdit gcb = c as GridLookUpEdit;
                    bag.Add(gcb.EditValue == null ? "" : gcb.EditValue.ToString());
                    continue;
                }

                if (c is BaseEdit)
                {
                    BaseEdit bed = c as BaseEdit;
                    bag.Add(bed.EditValue == null ? "" : bed.EditValue.ToString());
                    continue;
                }
            }
        }

        /// <summary>
        /// Any other Button value is ignored.
        /// </summary>
        public void DisableButton(Button btn)
        {
            if (btn == Button.Save) btnSave.Enabled = false;
        }

        /// <summary>
        /// ImageList.IndexOfKey returns -1 for a missing key, which leaves that button without an
        /// image.
        /// </summary>
        private void LoadMenuBar()
        {
            System.Windows.Forms.ImageList il = Cfg.Instance.ButtonImages;
            barMgr.Images = il;

            btnSave.ImageIndex = il.Images.IndexOfKey("save");
            btnCancel.ImageIndex = il.Images.IndexOfKey("close");
        }

        /// <summary>
        /// Only Delete triggers the action and is marked handled. Other keys pass unchanged.
        /// </summary>
        public void HandleGridKeyDown(object sender, KeyEventArgs e, Action action)
        {
            if (e.KeyCode == Keys.Delete)
            {
                action.Invoke();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Sets KeyPreview to true so the form's KeyDown handler sees keys before the focused
        /// editor does, which ProcessKeyHandlers relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barMgr = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.lblChanged = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).BeginInit();
            this.SuspendLayout();
            // 
            // barMgr
            // 
            this.barMgr.AllowCustomization = false;
            this.barMgr.AllowQuickCustomization = false;
            this.barMgr.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barStatus});
            this.barMgr.DockControls.Add(this.barDockControlTop);
            this.barMgr.DockControls.Add(this.barDockControlBottom);
            this.barMgr.DockControls.Add(this.barDockControlLeft);
            this.barMgr.DockControls.Add(this.barDockControlRight);
            this.barMgr.Form = this;
            this.barMgr.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnCancel,
            this.lblChanged});
            this.barMgr.MaxItemId = 9;
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCancel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Spremi";
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "Odustani";
            this.btnCancel.Id = 1;
            this.btnCancel.Name = "btnCancel";
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Custom 2";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lblChanged)});
            this.barStatus.OptionsBar.AllowRename = true;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Custom 2";
            // 
            // lblChanged
            // 
            this.lblChanged.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChanged.Caption = "barStaticItem1";
            this.lblChanged.Id = 3;
            this.lblChanged.Name = "lblChanged";
            this.lblChanged.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(578, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 298);
            this.barDockControlBottom.Size = new System.Drawing.Size(578, 29);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 269);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(578, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 269);
            // 
            // XtraFormEditable
            // 
            this.ClientSize = new System.Drawing.Size(578, 327);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "XtraFormEditable";
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
