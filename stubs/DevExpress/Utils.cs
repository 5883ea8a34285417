// Stands in for DevExpress (DevExpress.Utils, DevExpress.LookAndFeel): appearance, alignment and format settings
// the program sets on controls, grid columns and editors. Own code on System.Drawing; values are stored and used
// by the other stand-in controls where WinForms has a counterpart.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal ContentAlignment ToContentAlignment()
        {
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours, font and alignment of a control part; Changed tells the owner to repaint.</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => { Options.UseTextOptions = true; OnChanged(); };
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        /// <summary>The font set on this appearance, else the default font (never null, as in DevExpress).</summary>
        public Font Font
        {
            get { return font ?? SystemFonts.DefaultFont; }
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }

        public Font GetFont()
        {
            return font ?? SystemFonts.DefaultFont;
        }

        public Brush GetForeBrush(object cache)
        {
            return new SolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Format of displayed values (FormatType + .NET format string).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object val)
        {
            if (val == null || val == DBNull.Value)
            {
                return "";
            }
            string fmt = FormatString;
            if (!string.IsNullOrEmpty(fmt) && val is IFormattable)
            {
                if (fmt.Contains("{0"))
                {
                    return string.Format(CultureInfo.CurrentCulture, fmt, val);
                }
                return ((IFormattable)val).ToString(fmt, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(val, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A list of images addressed by index (image combo boxes).</summary>
    public class ImageCollection
    {
        private readonly List<Image> images = new List<Image>();

        public List<Image> Images
        {
            get { return images; }
        }

        public void AddImage(Image image)
        {
            images.Add(image);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings of a form; stored only.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}
