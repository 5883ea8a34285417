// Stands in for DevExpress (DevExpress.XtraEditors): forms, labels, buttons and containers. Each is the plain
// WinForms control with the DevExpress names the program sets. Own code, written from the program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel();
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.BackColor.IsEmpty)
                {
                    BackColor = Appearance.BackColor;
                }
                if (!Appearance.ForeColor.IsEmpty)
                {
                    ForeColor = Appearance.ForeColor;
                }
                if (Appearance.Options.UseFont)
                {
                    Font = Appearance.Font;
                }
            };
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public AppearanceObject Appearance { get; private set; }

        private bool inClose;

        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            inClose = m.Msg == WM_CLOSE;
            try
            {
                base.WndProc(ref m);
            }
            finally
            {
                inClose = false;
            }
        }

        /// <summary>As in .NET, closing a form does not run every editor's validation (Mono validates all children on
        /// WM_CLOSE and cancels the close on the first error); only AutoValidate EnablePreventFocusChange keeps it.</summary>
        public override bool ValidateChildren()
        {
            if (inClose && AutoValidate != AutoValidate.EnablePreventFocusChange)
            {
                return true;
            }
            return base.ValidateChildren();
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A Label whose Appearance (colours, font, alignment) and AutoSizeMode are applied.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private BorderStyles borderStyle;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>Texts may hold HTML tags (b, i, br ...); shown here without the tags.</summary>
        public bool AllowHtmlString { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = AllowHtmlString && value != null ? System.Text.RegularExpressions.Regex.Replace(value.Replace("<br>", "\n"), "<[^>]+>", "") : value; }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private void ApplyAppearance()
        {
            if (!Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
            }
            if (!Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Options.UseFont)
            {
                Font = Appearance.Font;
            }
            TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                // Only MiddleCenter is told apart in this stub: every other ImageLocation,
                // TopCenter or BottomRight included, puts the image left of the text. DevExpress
                // places the image at the location that is named.
                ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                TextImageRelation = value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>SplitContainer with DevExpress' names: Horizontal (panels side by side), SplitterPosition, FixedPanel.</summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set
            {
                int max = (Horizontal ? Width : Height) - Panel2MinSize - SplitterWidth;
                if (value >= Panel1MinSize && value <= max)
                {
                    SplitterDistance = value;
                }
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }
    }
}
