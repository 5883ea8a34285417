using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.Data;

namespace FenneLia.Forms
{
    /// <summary>
    /// Osnova ekrana koji se otvaraju iz izbornika (MDI) ili kao dijalog: modul izbornika, glavni prozor, izvor podataka.
    /// Kad se zatvori, briše se iz Cfg.Instance.FormBag da ga izbornik može ponovno otvoriti.
    /// </summary>
    public class XtraFormDialog : XtraForm, IModal, IDataListForm
    {
        public ModelLocal.MenuItem Module { get; set; }

        public Form MainForm { get; set; }

        public MasterSource DataClass { get; set; }

        public XtraFormDialog()
        {
            this.FormClosed += new FormClosedEventHandler(XtraFormDialog_FormClosed);
        }

        private void XtraFormDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            object form;
            if (Module != null && Cfg.Instance.FormBag.TryGetValue(Module.PrgCode, out form) && form == this)
            {
                Cfg.Instance.FormBag.Remove(Module.PrgCode);
            }
        }
    }
}
