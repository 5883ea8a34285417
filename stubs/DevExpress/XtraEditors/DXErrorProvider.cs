// Stands in for DevExpress (DevExpress.XtraEditors.DXErrorProvider): shows an error icon with the error text
// beside a control, through the WinForms ErrorProvider. Own code, written from the callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider provider;

        public DXErrorProvider(ContainerControl parentControl)
        {
            provider = new ErrorProvider(parentControl) { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        }

        /// <summary>
        /// In the library, SetError also has an overload taking an ErrorType, which picks the icon.
        /// </summary>
        public void SetError(Control control, string errorText)
        {
            provider.SetError(control, errorText ?? "");
        }

        public string GetError(Control control)
        {
            return provider.GetError(control);
        }

        public void ClearErrors()
        {
            provider.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
