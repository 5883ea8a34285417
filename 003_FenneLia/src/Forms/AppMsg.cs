/*
 * Form that shows an application message. Callers fill Messages before the form loads. On Load, wb
 * navigates only to the URL of the first message, and nothing is loaded when the list is empty or
 * that URL is null or empty.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using FenneLia.Helper;

namespace FenneLia.Forms
{
    /// <summary>
    /// Prikaz poruke aplikacije (stranica poruke s weba)
    /// </summary>
    public partial class AppMsg : XtraForm
    {
        public enum FormMode
        {
            JustView
        }

        public FormMode Mode { get; set; }

        public List<AppMsgItem> Messages { get; private set; }

        public AppMsg()
        {
            InitializeComponent();
            Messages = new List<AppMsgItem>();
            this.Load += AppMsg_Load;
        }

        void AppMsg_Load(object sender, EventArgs e)
        {
            if (Messages.Count > 0 && !string.IsNullOrEmpty(Messages[0].URL))
            {
                wb.Navigate(Messages[0].URL);
            }
        }
    }
}
