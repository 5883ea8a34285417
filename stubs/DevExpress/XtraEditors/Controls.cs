// Stands in for DevExpress (DevExpress.XtraEditors.Controls): editor buttons, list items and the event arguments
// of the editors. Own code, written from the program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The library's ButtonPredefines has many more kinds, such as Close, Delete and OK; this stub
    /// keeps only these three.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Glyph }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    /// <summary>A button at the right of a ButtonEdit; Index is its place in the editor's Buttons.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
        }

        public ButtonPredefines Kind { get; set; }
        public Image Image { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public EditorButton this[int index]
        {
            get { return (EditorButton)List[index]; }
        }

        public int Add(EditorButton button)
        {
            return List.Add(button);
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons)
            {
                List.Add(b);
            }
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Index = i;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Value being committed by an in-place grid editor; handlers set Valid/ErrorText or change Value.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public enum PopupCloseMode { Normal, Cancel, Immediate }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    /// <summary>A value/description pair of a RadioGroup.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public RadioGroupItem this[int index]
        {
            get { return (RadioGroupItem)List[index]; }
        }

        public int Add(RadioGroupItem item)
        {
            return List.Add(item);
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem i in items)
            {
                List.Add(i);
            }
        }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (ValueMatch.Same(this[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnClearComplete()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>An item of an ImageComboBoxEdit: text, value and an index into SmallImages.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem()
        {
            ImageIndex = -1;
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1)
        {
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)base[index]; }
        }

        public ImageComboBoxItem GetItem(object value)
        {
            foreach (object o in this)
            {
                ImageComboBoxItem item = o as ImageComboBoxItem;
                if (item != null && ValueMatch.Same(item.Value, value))
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>Items of a combo box editor (any objects; shown by ToString).</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public object this[int index]
        {
            get { return List[index]; }
        }

        public int Add(object item)
        {
            return List.Add(item);
        }

        public void AddRange(object[] items)
        {
            foreach (object o in items)
            {
                List.Add(o);
            }
        }

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        protected override void OnClearComplete()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Compares editor values the way the lookups need: enums, shorts and ints with the same number match.</summary>
    internal static class ValueMatch
    {
        public static bool Same(object a, object b)
        {
            if (a == null || a == DBNull.Value)
            {
                return b == null || b == DBNull.Value;
            }
            if (b == null || b == DBNull.Value)
            {
                return false;
            }
            if (a.Equals(b))
            {
                return true;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            return false;
        }

        private static bool IsNumber(object o)
        {
            if (o is Enum)
            {
                return true;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
            }
            return false;
        }
    }
}
