// Stands in for DevExpress (DevExpress.XtraEditors.Repository): the settings objects behind every editor. An editor
// on a form keeps its own item in Properties; a grid column, bar item or cell takes one as ColumnEdit/Edit and the
// grid opens an editor made from it (CreateEditor) over the cell. Own code, written from the program's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private BorderStyles borderStyle;

        /// <summary>Raised when a setting that an open editor shows has changed.</summary>
        internal event EventHandler PropertiesChanged;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AutoHeight = true;
        }

        public AppearanceObject Appearance { get; private set; }
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public string NullText { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; OnPropertiesChanged(); }
        }

        public virtual string EditorTypeName
        {
            get { return "BaseEdit"; }
        }

        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        public event EventHandler Click;
        public event EventHandler Leave;

        /// <summary>
        /// Empty in this stub, so a setting changed between BeginInit and EndInit is applied and
        /// raises PropertiesChanged at once, whereas DevExpress repository items hold such updates
        /// back until EndInit.
        /// </summary>
        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        /// <summary>Text shown for a value (in the editor and in grid cells).</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return NullText ?? "";
            }
            return Convert.ToString(value);
        }

        /// <summary>The editor a grid or bar opens for this item.</summary>
        internal virtual BaseEdit CreateEditor()
        {
            return new TextEdit();
        }

        internal void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        internal void RaiseKeyDown(object editor, KeyEventArgs e)
        {
            KeyDown?.Invoke(editor, e);
        }

        internal void RaiseClick(object editor)
        {
            Click?.Invoke(editor, EventArgs.Empty);
        }

        internal void RaiseLeave(object editor)
        {
            Leave?.Invoke(editor, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public RepositoryItemTextEdit()
        {
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            Mask = new MaskProperties();
        }

        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public MaskProperties Mask { get; private set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return NullText ?? "";
            }
            string fmt = DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(fmt) && Mask.UseMaskAsDisplayFormat)
            {
                fmt = Mask.EditMask;
            }
            return new FormatInfo { FormatString = fmt }.GetDisplayText(value);
        }

        internal override BaseEdit CreateEditor()
        {
            return new TextEdit();
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new MemoEdit();
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        private readonly EditorButton defaultButton = new EditorButton();

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Add(defaultButton);
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        // designer code lists all buttons between BeginInit and EndInit: the default button is only kept when it lists none
        public override void BeginInit()
        {
            Buttons.Clear();
        }

        public override void EndInit()
        {
            if (Buttons.Count == 0)
            {
                Buttons.Add(defaultButton);
            }
        }

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new ButtonEdit();
        }

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>Settings of editors that open a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons[0].Kind = ButtonPredefines.Combo;
        }

        public Size PopupFormSize { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event ClosedEventHandler Closed;

        internal bool RaiseQueryPopUp(object editor)
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(editor, e);
            return !e.Cancel;
        }

        internal bool RaiseQueryCloseUp(object editor)
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryCloseUp?.Invoke(editor, e);
            return !e.Cancel;
        }

        internal void RaiseClosed(object editor, PopupCloseMode mode)
        {
            Closed?.Invoke(editor, new ClosedEventArgs(mode));
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemButtonEdit();
        }

        /// <summary>Time part settings; stored only.</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get; private set; }

        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        /// <summary>Format of the date: DisplayFormat, else a date mask, else the short date of the culture.</summary>
        internal string DateFormat
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayFormat.FormatString))
                {
                    return DisplayFormat.FormatString;
                }
                if (!string.IsNullOrEmpty(Mask.EditMask))
                {
                    return Mask.EditMask;
                }
                return "d";
            }
        }

        public override string GetDisplayText(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(DateFormat);
            }
            return base.GetDisplayText(value);
        }

        internal override BaseEdit CreateEditor()
        {
            return new DateEdit();
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItems();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get; private set; }

        internal virtual ComboBoxItemCollection CreateItems()
        {
            return new ComboBoxItemCollection();
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit();
        }
    }

    /// <summary>Value list shown by description and image; the grid shows a value by its item.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items
        {
            get { return (ImageComboBoxItemCollection)base.Items; }
        }

        internal override ComboBoxItemCollection CreateItems()
        {
            return new ImageComboBoxItemCollection();
        }

        /// <summary>An ImageCollection or an ImageList.</summary>
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override string EditorTypeName
        {
            get { return "ImageComboBoxEdit"; }
        }

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            return item != null ? item.Description ?? "" : base.GetDisplayText(value);
        }

        internal Image GetImage(object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            if (item == null || item.ImageIndex < 0)
            {
                return null;
            }
            ImageCollection ic = SmallImages as ImageCollection;
            if (ic != null)
            {
                return item.ImageIndex < ic.Images.Count ? ic.Images[item.ImageIndex] : null;
            }
            ImageList il = SmallImages as ImageList;
            return il != null && item.ImageIndex < il.Images.Count ? il.Images[item.ImageIndex] : null;
        }

        internal override BaseEdit CreateEditor()
        {
            return new ImageComboBoxEdit();
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public override string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new CheckEdit();
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; private set; }

        public override string EditorTypeName
        {
            get { return "RadioGroup"; }
        }

        public override string GetDisplayText(object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(value);
        }

        internal override BaseEdit CreateEditor()
        {
            return new RadioGroup();
        }
    }

    /// <summary>Shows a picture (byte[] or Image) in a grid cell.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }

        public override string GetDisplayText(object value)
        {
            return "";
        }
    }

    /// <summary>Shows the value as a link (blue text) in a grid cell.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public RepositoryItemHyperLinkEdit()
        {
            Appearance.ForeColor = Color.Blue;
        }
    }

    /// <summary>Common part of lookups: list DataSource, show DisplayMember, keep ValueMember as EditValue.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private string displayMember = "";
        private string valueMember = "";

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnPropertiesChanged(); }
        }

        public DefaultBoolean AllowNullInput { get; set; }
    }

    /// <summary>A lookup whose drop-down is a grid (View) over DataSource.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private object dataSource;

        private GridView view;

        public RepositoryItemGridLookUpEdit()
        {
            View = new GridView();
            PopupFormSize = new Size(0, 300);
        }

        /// <summary>The grid view of the drop-down; it holds the rows of DataSource.</summary>
        public GridView View
        {
            get { return view; }
            set
            {
                view = value ?? new GridView();
                view.OptionsBehavior.Editable = false;
                if (dataSource != null)
                {
                    view.SetDataSource(dataSource);
                }
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                View.SetDataSource(value);
                OnPropertiesChanged();
            }
        }

        public override string EditorTypeName
        {
            get { return "GridLookUpEdit"; }
        }

        /// <summary>Makes the View's columns from the data source's fields (again).</summary>
        public void PopulateViewColumns()
        {
            View.PopulateColumns();
        }

        /// <summary>The data source row whose ValueMember equals keyValue, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            int i = View.FindListIndex(ValueMember, keyValue);
            return i >= 0 ? View.GetListRow(i) : null;
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return NullText ?? "";
            }
            int i = View.FindListIndex(ValueMember, value);
            if (i < 0)
            {
                return NullText ?? "";
            }
            return Convert.ToString(View.GetListValue(i, DisplayMember));
        }

        internal override BaseEdit CreateEditor()
        {
            return new GridLookUpEdit();
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index]
        {
            get { return (RepositoryItem)List[index]; }
        }

        public int Add(RepositoryItem item)
        {
            return List.Add(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem i in items)
            {
                List.Add(i);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>Input mask settings; a date mask is used as the date's format.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
