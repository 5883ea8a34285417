// Stands in for DevExpress (DevExpress.XtraEditors): the data editors. Each is a WinForms control that holds a plain
// WinForms control inside (TextBox, CheckBox, ComboBox, radio buttons) and keeps EditValue, Text and the events the
// program handles. Drop-downs (dates, grid lookups) open a small borderless form. Own code, written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of all editors: EditValue, Properties (the RepositoryItem), events, validation.</summary>
    [ToolboxItem(false)]
    public class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;
        private bool backColorSet;
        private bool foreColorSet;

        /// <summary>Set while the editor itself writes its inner control (no user-change handling).</summary>
        internal bool Updating;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += Properties_PropertiesChanged;
        }

        internal virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>Takes the settings of a repository item (editor opened by a grid or bar).</summary>
        internal void SetProperties(RepositoryItem item)
        {
            properties.PropertiesChanged -= Properties_PropertiesChanged;
            properties = item;
            properties.PropertiesChanged += Properties_PropertiesChanged;
            ApplyProperties();
            UpdateDisplay();
        }

        private void Properties_PropertiesChanged(object sender, EventArgs e)
        {
            ApplyProperties();
            UpdateDisplay();
        }

        /// <summary>
        /// The menu manager is only stored in this stub and nothing reads it, while in DevExpress
        /// it supplies the editor's context menus.
        /// </summary>
        public object MenuManager { get; set; }

        internal bool IsModified;

        /// <summary>True while the editor has the input focus.</summary>
        public bool IsEditorActive
        {
            get { return ContainsFocus; }
        }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Changes the value; fromUser: it came from the inner control, which is not written back.</summary>
        internal bool SetEditValue(object value, bool fromUser)
        {
            if (value == DBNull.Value)
            {
                value = null;
            }
            if (Equals(value, editValue))
            {
                if (!fromUser)
                {
                    UpdateDisplay();
                }
                return true;
            }
            if (EditValueChanging != null)
            {
                ChangingEventArgs ce = new ChangingEventArgs(editValue, value);
                EditValueChanging(this, ce);
                if (ce.Cancel)
                {
                    UpdateDisplay();
                    return false;
                }
                value = ce.NewValue;
            }
            editValue = value;
            if (fromUser)
            {
                IsModified = true;
            }
            else
            {
                UpdateDisplay();
            }
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
            base.OnTextChanged(EventArgs.Empty);
        }

        public override string Text
        {
            get { return properties.GetDisplayText(editValue); }
            set { EditValue = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; backColorSet = true; ApplyProperties(); }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; foreColorSet = true; ApplyProperties(); }
        }

        /// <summary>Raises Validating and Validated as leaving the editor would; false if a handler cancelled.</summary>
        public bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel)
            {
                return false;
            }
            OnValidated(EventArgs.Empty);
            return true;
        }

        /// <summary>The control that takes the focus and the keys.</summary>
        internal virtual Control InnerControl
        {
            get { return null; }
        }

        /// <summary>Shows editValue in the inner control.</summary>
        internal virtual void UpdateDisplay()
        {
        }

        /// <summary>Applies Properties (read-only, colours, font ...) to the inner control.</summary>
        internal virtual void ApplyProperties()
        {
            Control c = InnerControl;
            if (c == null)
            {
                return;
            }
            Utils.AppearanceObject a = properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                c.BackColor = a.BackColor;
            }
            else if (backColorSet)
            {
                c.BackColor = BackColor;
            }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty)
            {
                c.ForeColor = a.ForeColor;
            }
            else if (foreColorSet)
            {
                c.ForeColor = ForeColor;
            }
            if (a.Options.UseFont)
            {
                c.Font = a.Font;
            }
        }

        /// <summary>Adds the inner control and passes its keys and focus events on as the editor's own.</summary>
        internal void HostInner(Control c)
        {
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            c.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) { properties.RaiseKeyDown(this, e); } if (!e.Handled) { OnInnerKeyDown(e); } };
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.GotFocus += (s, e) => OnGotFocus(e);
            c.LostFocus += (s, e) => OnLostFocus(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
        }

        internal virtual void OnInnerKeyDown(KeyEventArgs e)
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Control c = InnerControl;
            if (c != null && !c.Focused && c.CanFocus)
            {
                c.Focus();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            properties.RaiseClick(this);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyProperties();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>One-line text editor (TextBox inside).</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box;

        public TextEdit()
        {
            Box = new TextBox();
            Box.TextChanged += Box_TextChanged;
            Box.Leave += (s, e) => OnBoxLeave();
            HostInner(Box);
            Size = new Size(100, 20);
            ApplyProperties();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        internal override Control InnerControl
        {
            get { return Box; }
        }

        public override string Text
        {
            get { return Box.Text; }
            set { EditValue = value; }
        }

        public int SelectionStart
        {
            get { return Box.SelectionStart; }
            set { Box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return Box.SelectionLength; }
            set { Box.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return Box.SelectedText; }
            set { Box.SelectedText = value; }
        }

        public void SelectAll()
        {
            Box.SelectAll();
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (Updating)
            {
                return;
            }
            if (!SetEditValue(ParseText(Box.Text), true))
            {
                return;
            }
        }

        internal virtual void OnBoxLeave()
        {
            UpdateDisplay();
        }

        /// <summary>The value for what the user typed (text editors keep the text).</summary>
        internal virtual object ParseText(string text)
        {
            return text;
        }

        /// <summary>Text shown in the box: the display text, or the edit text while the user is in it.</summary>
        internal virtual string FormatValue(object value)
        {
            if (Box.Focused && value != null && !string.IsNullOrEmpty(Properties.EditFormat.FormatString))
            {
                return Properties.EditFormat.GetDisplayText(value);
            }
            if (value is string)
            {
                return (string)value;
            }
            return Properties.GetDisplayText(value);
        }

        internal override void UpdateDisplay()
        {
            string t = FormatValue(EditValue);
            if (Box.Text != t)
            {
                Updating = true;
                Box.Text = t;
                Updating = false;
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.ReadOnly = Properties.ReadOnly || IsTextReadOnly;
            Box.PasswordChar = Properties.PasswordChar;
            Box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
            Box.TextAlign = Properties.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Far ? HorizontalAlignment.Right
                : Properties.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        internal virtual bool IsTextReadOnly
        {
            get { return false; }
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
            Box.WordWrap = true;
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    /// <summary>Text editor with buttons at the right; a click raises Properties.ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly Panel buttonPanel;

        public ButtonEdit()
        {
            buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            Controls.Add(buttonPanel);
            BuildButtons();
            ApplyProperties();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        internal override bool IsTextReadOnly
        {
            get { return Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttonPanel != null)
            {
                BuildButtons();
            }
        }

        private void BuildButtons()
        {
            buttonPanel.Controls.Clear();
            int x = 0;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible)
                {
                    continue;
                }
                EditorButton eb = b;
                Label l = new Label
                {
                    BorderStyle = BorderStyle.FixedSingle,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Width = 18,
                    Dock = DockStyle.Left,
                    Enabled = b.Enabled,
                    Image = b.Image,
                    Text = b.Image != null ? "" : b.Caption ?? (b.Kind == ButtonPredefines.Combo ? "▼" : "…")
                };
                l.Click += (s, e) => PerformButtonClick(eb);
                buttonPanel.Controls.Add(l);
                l.BringToFront();
                x += l.Width;
            }
            buttonPanel.Width = x;
        }

        internal virtual void PerformButtonClick(EditorButton button)
        {
            if (Properties.ReadOnly || !Enabled)
            {
                return;
            }
            Properties.RaiseButtonClick(this, button);
        }
    }

    /// <summary>Editor with a drop-down (a small borderless form under the editor).</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private Form popup;
        private bool accepted;

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        public event CancelEventHandler QueryPopUp
        {
            add { Properties.QueryPopUp += value; }
            remove { Properties.QueryPopUp -= value; }
        }

        internal bool IsPopupOpen
        {
            get { return popup != null; }
        }

        internal override bool IsTextReadOnly
        {
            get { return true; }
        }

        internal override void PerformButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo)
            {
                if (!Properties.ReadOnly && Enabled)
                {
                    ShowPopup();
                }
                return;
            }
            base.PerformButtonClick(button);
        }

        internal override void OnInnerKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>The control shown in the drop-down; null: nothing to show.</summary>
        internal virtual Control CreatePopupContent()
        {
            return null;
        }

        internal virtual Size PopupSize
        {
            get { return new Size(Math.Max(Width, 200), 200); }
        }

        /// <summary>Takes the value chosen in the drop-down.</summary>
        internal virtual void AcceptPopupValue()
        {
        }

        internal virtual void OnPopupClosed()
        {
        }

        internal void ShowPopup()
        {
            if (popup != null || Properties.ReadOnly || !Properties.RaiseQueryPopUp(this))
            {
                return;
            }
            Control content = CreatePopupContent();
            if (content == null)
            {
                return;
            }
            accepted = false;
            Form f = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                KeyPreview = true,
                Size = PopupSize,
                Location = PointToScreen(new Point(0, Height))
            };
            content.Dock = DockStyle.Fill;
            f.Controls.Add(content);
            f.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                    e.Handled = true;
                }
            };
            f.Deactivate += (s, e) => ClosePopup();
            popup = f;
            f.Show(FindForm());
            content.Focus();
        }

        /// <summary>Accepts the drop-down's choice (if QueryCloseUp lets it) and closes it.</summary>
        internal void AcceptPopup()
        {
            if (popup == null || !Properties.RaiseQueryCloseUp(this))
            {
                return;
            }
            accepted = true;
            AcceptPopupValue();
            ClosePopup();
        }

        internal void ClosePopup()
        {
            Form f = popup;
            if (f == null)
            {
                return;
            }
            popup = null;
            OnPopupClosed();
            f.Close();
            f.Dispose();
            Properties.RaiseClosed(this, accepted ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            if (!IsDisposed && CanFocus)
            {
                Focus();
            }
        }
    }

    /// <summary>Date editor: typed dd.MM.yyyy (or the set format), or chosen from a calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        internal override bool IsTextReadOnly
        {
            get { return false; }
        }

        /// <summary>The date, or DateTime.MinValue when empty.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override object ParseText(string text)
        {
            // typing keeps the old value until the text parses (checked on leave)
            return EditValue;
        }

        internal override void OnBoxLeave()
        {
            string t = Box.Text.Trim();
            if (t.Length == 0)
            {
                SetEditValue(null, false);
                return;
            }
            DateTime d;
            string fmt = Properties.DateFormat;
            if (DateTime.TryParseExact(t, fmt, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParseExact(t, new[] { "d.M.yyyy", "d.M.yy", "d.M.yyyy.", "d.M.yyyy H:mm", "d.M.yyyy H:mm:ss" },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
            {
                SetEditValue(d, false);
            }
            else
            {
                UpdateDisplay();
            }
        }

        internal override string FormatValue(object value)
        {
            return Properties.GetDisplayText(value);
        }

        internal override Control CreatePopupContent()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime)
            {
                calendar.SetDate((DateTime)EditValue);
            }
            calendar.DateSelected += (s, e) => AcceptPopup();
            calendar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    AcceptPopup();
                }
            };
            return calendar;
        }

        internal override Size PopupSize
        {
            get { return new Size(230, 170); }
        }

        internal override void AcceptPopupValue()
        {
            DateTime d = calendar.SelectionStart.Date;
            if (EditValue is DateTime)
            {
                d = d.Add(((DateTime)EditValue).TimeOfDay);
            }
            EditValue = d;
        }
    }

    /// <summary>Check box editor; EditValue is the bool.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;

        public CheckEdit()
        {
            box = new CheckBox();
            box.CheckedChanged += (s, e) =>
            {
                if (!Updating)
                {
                    SetEditValue(box.Checked, true);
                }
            };
            HostInner(box);
            Size = new Size(75, 19);
            SetEditValue(false, false);
            ApplyProperties();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        internal override Control InnerControl
        {
            get { return box; }
        }

        public bool Checked
        {
            get { return box.Checked; }
            set { EditValue = value; }
        }

        public event EventHandler CheckedChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        internal override void UpdateDisplay()
        {
            bool c = EditValue != null && Convert.ToBoolean(EditValue);
            if (box.Checked != c)
            {
                Updating = true;
                box.Checked = c;
                Updating = false;
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }
    }

    /// <summary>Combo box editor over Properties.Items; EditValue is the chosen item (or the typed text).</summary>
    public class ComboBoxEdit : BaseEdit
    {
        internal readonly ComboBox Combo;

        public ComboBoxEdit()
        {
            Combo = new ComboBox();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!Updating)
                {
                    SetEditValue(ItemValue(Combo.SelectedItem), true);
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            Combo.TextChanged += (s, e) =>
            {
                if (!Updating && Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0)
                {
                    SetEditValue(Combo.Text, true);
                }
            };
            HostInner(Combo);
            Size = new Size(100, 20);
            FillItems();
            ApplyProperties();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        internal override Control InnerControl
        {
            get { return Combo; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set { EditValue = ItemValue(value); }
        }

        public override string Text
        {
            get { return Combo.Text; }
            set { EditValue = value; }
        }

        internal virtual object ItemValue(object item)
        {
            return item;
        }

        internal virtual int FindItem(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i], value) || (value is string && Properties.Items[i].ToString() == (string)value))
                {
                    return i;
                }
            }
            return -1;
        }

        private void FillItems()
        {
            Updating = true;
            Combo.Items.Clear();
            foreach (object o in Properties.Items)
            {
                Combo.Items.Add(o);
            }
            Updating = false;
        }

        internal override void UpdateDisplay()
        {
            Updating = true;
            int i = FindItem(EditValue);
            int before = Combo.SelectedIndex;
            Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown)
            {
                Combo.Text = Properties.GetDisplayText(EditValue);
            }
            Updating = false;
            if (before != i)
            {
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Combo == null)
            {
                return;
            }
            if (Combo.Items.Count != Properties.Items.Count)
            {
                FillItems();
            }
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !(this is ImageComboBoxEdit)
                ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // A read-only combo is disabled here, so it cannot take the focus, unlike DevExpress,
            // where a read-only editor stays enabled and focusable but refuses changes.
            Combo.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>Combo box over ImageComboBoxItems: shows Description, EditValue is the item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }

        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        internal override object ItemValue(object item)
        {
            ImageComboBoxItem i = item as ImageComboBoxItem;
            return i != null ? i.Value : null;
        }

        internal override int FindItem(object value)
        {
            ImageComboBoxItem item = Properties.Items.GetItem(value);
            return item == null ? -1 : Properties.Items.IndexOf(item);
        }
    }

    /// <summary>Radio buttons over Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true };
            HostInner(panel);
            Size = new Size(100, 96);
            ApplyProperties();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        internal override Control InnerControl
        {
            get { return panel; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
        }

        internal override void UpdateDisplay()
        {
            int i = Properties.Items.GetItemIndexByValue(EditValue);
            Updating = true;
            for (int k = 0; k < panel.Controls.Count; k++)
            {
                ((RadioButton)panel.Controls[k]).Checked = k == i;
            }
            Updating = false;
            if (i != selectedIndex)
            {
                selectedIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (panel == null)
            {
                return;
            }
            panel.Controls.Clear();
            for (int k = 0; k < Properties.Items.Count; k++)
            {
                int idx = k;
                RadioButton rb = new RadioButton { Text = Properties.Items[k].Description, AutoSize = true, AutoCheck = !Properties.ReadOnly };
                rb.CheckedChanged += (s, e) =>
                {
                    if (!Updating && rb.Checked)
                    {
                        SetEditValue(Properties.Items[idx].Value, false);
                    }
                };
                panel.Controls.Add(rb);
            }
            UpdateDisplay();
        }
    }

    /// <summary>Lookup whose drop-down is a grid of Properties.DataSource (through Properties.View).</summary>
    public class GridLookUpEdit : PopupBaseEdit
    {
        private GridControl popupGrid;

        public GridLookUpEdit()
        {
            Box.KeyPress += (s, e) =>
            {
                if (!char.IsControl(e.KeyChar) && !Properties.ReadOnly)
                {
                    ShowPopup();
                    popupGrid?.StartFilter(e.KeyChar.ToString());
                    e.Handled = true;
                }
            };
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)base.Properties; }
        }

        public override string Text
        {
            get { return Properties.GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        internal override string FormatValue(object value)
        {
            return Properties.GetDisplayText(value);
        }

        internal override void OnInnerKeyDown(KeyEventArgs e)
        {
            base.OnInnerKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !Properties.ReadOnly
                && Properties.AllowNullInput != Utils.DefaultBoolean.False)
            {
                EditValue = null;
                e.Handled = true;
            }
        }

        internal override Size PopupSize
        {
            get
            {
                int w = Properties.PopupFormSize.Width;
                int h = Properties.PopupFormSize.Height;
                return new Size(Math.Max(w > 0 ? w : 0, Math.Max(Width, 300)), h > 0 ? h : 300);
            }
        }

        internal override Control CreatePopupContent()
        {
            popupGrid = new GridControl();
            popupGrid.MainView = Properties.View;
            int i = Properties.View.FindListIndex(Properties.ValueMember, EditValue);
            int h = Properties.View.GetRowHandle(i);
            if (h >= 0)
            {
                Properties.View.FocusedRowHandle = h;
            }
            popupGrid.RowChosen += (s, e) => AcceptPopup();
            return popupGrid;
        }

        internal override void AcceptPopupValue()
        {
            if (Properties.View.FocusedRowHandle >= 0)
            {
                EditValue = Properties.View.GetFocusedRowCellValue(Properties.ValueMember);
            }
        }

        internal override void OnPopupClosed()
        {
            if (popupGrid != null)
            {
                popupGrid.MainView = null;
                popupGrid = null;
            }
        }
    }
}
