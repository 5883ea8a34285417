/*
 * Connects a DevExpress ButtonEdit to a MasterSource lookup. The editor's existing first button,
 * or the F1 key, opens a FindForm. The entity for the chosen row is then loaded by its ID and
 * handed to the source's ProvideData together with this holder. Two appended buttons open the
 * source's editable form in New or Edit mode. After a confirmed edit, the record's ID is read back
 * and both of the parent form's contexts are checked for changes. EditButtonSimpleHolder handles
 * only the find button and passes the selected row to a callback instead.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenneLia.Data;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia.Forms.Helper
{
    public class EditButtonHolder
    {
        public LabelControl Label;
        public ButtonEdit edt;
        private Form parentForm;
        public MasterSource findSource;

        /// <summary>
        /// Key passed to the edit form when the Edit button is used. ClearData resets it to null.
        /// </summary>
        public object IDRec { get; set; }

        public object Rec { get; set; }

        public EditButtonHolder(Form parentForm, ButtonEdit buttonEdit, LabelControl labelEdit, MasterSource findSource)
        {
            this.parentForm = parentForm;
            Label = labelEdit;
            edt = buttonEdit;
            this.findSource = findSource;
            Init();
        }

        /// <summary>
        /// Needs the editor to already have at least one button. That button becomes Find, and Add
        /// and Edit are appended after it at indices 1 and 2.
        /// </summary>
        private void Init()
        {
            var il = Cfg.Instance.ButtonImages;

            var ebFind = edt.Properties.Buttons[0];
            var ebAdd = new EditorButton(ButtonPredefines.Glyph);
            var ebEdit = new EditorButton(ButtonPredefines.Glyph);

            // Both glyphs are looked up by key in the shared button ImageList from the
            // configuration.
            ebAdd.Image = il.Images["editadd"];
            ebEdit.Image = il.Images["editedit"];

            // hook up Tag property with ButtonType Enum
            ebFind.Tag = ButtonType.Find;
            ebAdd.Tag = ButtonType.Add;
            ebEdit.Tag = ButtonType.Edit;

            // add to collection
            edt.Properties.Buttons.Add(ebAdd);
            edt.Properties.Buttons.Add(ebEdit);

            // event
            edt.Properties.ButtonClick += this.Properties_ButtonClick;

            edt.KeyDown += new KeyEventHandler(edtRoba_KeyDown);
        }

        public void ClearData()
        {
            Rec = null;
            IDRec = null;
            // Placeholder text shown while no record is selected.
            Label.Text = "???";
        }

        void edtRoba_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                Find();
        }

        public void SetEditValue(object val)
        {
            edt.EditValue = val;
        }

        internal enum ButtonType
        {
            Find,
            Add,
            Edit
        }

        /// <summary>
        /// Every button must carry a ButtonType in its Tag, because the Tag is cast directly to
        /// pick the action.
        /// </summary>
        private void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch ((ButtonType)e.Button.Tag)
            {
                case ButtonType.Find:
                    Find();
                    break;
                case ButtonType.Edit:
                    
                    // Editing needs something in the editor. With an empty value the editor gets
                    // focus and a warning is shown instead.
                    if (edt.EditValue == null)
                    {
                        edt.Focus();
                        MessageBox.Show("Morate unijeti nešto!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The edit form opens only if the editor's own validation passes.
                    if (edt.DoValidate())
                    {
                        Edit(FormEditMode.Edit, IDRec);
                    }

                    break;
                case ButtonType.Add:
                    Edit(FormEditMode.New, null);
                    break;
                default:
                    MessageBox.Show("Button has no event handler");
                    break;
            }
        }


        /// <summary>
        /// The parent form must be an XtraFormEditable, because its ctx and ctxRead are used after
        /// saving. The source's EditableFormType must be an XtraFormEditable with a parameterless
        /// constructor.
        /// </summary>
        private void Edit(FormEditMode mode, object idRec)
        {
            parentForm.Cursor = Cursors.WaitCursor;

            var frm = (XtraFormEditable)Activator.CreateInstance(findSource.EditableFormType);
            frm.EditMode = mode;
            frm.MainForm = parentForm;
            // A MenuItem is built here rather than taken from a menu. Its PrgName is the runtime
            // type name of the source.
            frm.Module = new MenuItem {PrgCode = "ButonEditHolder", PrgName = findSource.GetType().ToString()};
            frm.IDRec = idRec;
            frm.ShowDialog();

            // Canceled is false only when the dialog was confirmed. Only then is the saved record
            // passed on and reloaded in both contexts.
            if (!frm.Canceled)
            {
                findSource.ProvideData(frm.RecData, this);
                // The ID property is read by reflection from the saved record and converted to
                // int, so it must be numeric.
                int ID = Convert.ToInt32(CALNELIA.Utility.Util.ReflectionGetID(findSource.SourceSet, "ID", frm.RecData));

                DbRefresher.CheckForChangesAndReload(findSource.SourceSet, ((XtraFormEditable)parentForm).ctx, ID);
                DbRefresher.CheckForChangesAndReload(findSource.SourceSet, ((XtraFormEditable)parentForm).ctxRead, ID);
            }
        }

        private void Find()
        {
            parentForm.Cursor = Cursors.WaitCursor;

            var f = new FindForm();
            f.DataClass = findSource;
            f.MainForm = parentForm;
            f.ShowDialog();

            if (!f.Canceled)
            {
                // Uses a fresh FenneLiaEntities context and finds the entity of the source's set
                // type by the primary key from the selected row's "ID" column.
                var rec = new FenneLiaEntities().Set(findSource.SourceSet).Find(f.Row["ID"]);

                findSource.ProvideData(rec, this);
            }
        }

        /// <summary>
        /// Passes an already loaded record to the source exactly as a find or an edit would,
        /// without opening any form.
        /// </summary>
        public void GetIDs(object rec)
        {
            findSource.ProvideData(rec, this);
        }
    }

    /// <summary>
    /// simple not injecting into my flow
    /// </summary>
    class EditButtonSimpleHolder
    {
        private ButtonEdit edt;
        private Form parentForm;
        private MasterSource findSource;
        /// <summary>
        /// Receives the selected row's column values when a find completes.
        /// </summary>
        private Action<System.Collections.Generic.Dictionary<string, object>> callFunc;

        public EditButtonSimpleHolder(Form parentForm, ButtonEdit edt, MasterSource findSource, Action<System.Collections.Generic.Dictionary<string, object>> callFunc)
        {
            this.parentForm = parentForm;
            this.edt = edt;
            this.findSource = findSource;
            this.callFunc = callFunc;
            
            edt.Properties.ButtonClick += this.Properties_ButtonClick;

            // find button not work without it
            edt.Properties.Buttons[0].Tag = EditButtonHolder.ButtonType.Find;
        }

        
        /// <summary>
        /// Only Find is handled. Clicks on buttons tagged with any other ButtonType do nothing.
        /// </summary>
        private void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch ((EditButtonHolder.ButtonType)e.Button.Tag)
            {
                case EditButtonHolder.ButtonType.Find:
                    Find();
                    break;
            }
        }

        private void Find()
        {
            parentForm.Cursor = Cursors.WaitCursor;

            var f = new FindForm();
            f.DataClass = findSource;
            f.MainForm = parentForm;
            f.ShowDialog();

            if (!f.Canceled)
            {

                callFunc(f.Row);

            }
            // Restores the cursor whether or not the search was cancelled.
            parentForm.Cursor = Cursors.Default;
        }

    }
}
