/*
 * Shows program, licence, company and user information as a single label text. The text is built
 * on load and rebuilt on activation only when the configuration marks this screen as dirty.
 * DisplayInfo clears that mark before it builds the text, so each change causes one rebuild.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using PisHub3.Registration;

namespace FenneLia.Forms
{
    /// <summary>
    /// Informacije o programu: licenca i registracija, ograničenja licence, poduzeće i korisnik.
    /// Osvježava se kad je ekran označen kao promijenjen (Cfg.DirtyScreen(typeof(HelpInfo))).
    /// </summary>
    public class HelpInfo : XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public HelpInfo()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += new EventHandler(HelpInfo_Load);
            this.Activated += new EventHandler(HelpInfo_Activated);
        }

        private void HelpInfo_Load(object sender, EventArgs e)
        {
            DisplayInfo();
        }

        private void HelpInfo_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the window regains focus; the dirty check keeps each
            // reactivation from re-reading registration data.
            if (Cfg.Instance.IsDirty(typeof(HelpInfo)))
            {
                DisplayInfo();
            }
        }

        private void DisplayInfo()
        {
            // Clearing the mark up front means the next activation skips the rebuild unless
            // another screen flags it again.
            Cfg.Instance.ClearScreen(typeof(HelpInfo));

            RegData rd = new RegData().GetReg();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("FenneLia");
            sb.AppendLine();
            sb.AppendLine("Registracija: " + rd.RegistrationStatus);
            sb.AppendLine("Korisnik licence: " + rd.AppUserName);
            // A null licence string is shown as the "not licensed" text.
            sb.AppendLine("Licenca: " + (Cfg.Instance.Lic ?? "Nije licenciran"));
            // Dates use the current culture's short date format ("d").
            sb.AppendLine("Vrijedi od " + rd.ValidFrom.ToString("d") + " do " + rd.ValidTo.ToString("d"));
            // The remaining start count is shown only for a demo registration.
            if (rd.RegistrationStatus == RegStatus.Demo)
            {
                sb.AppendLine("Preostalo pokretanja: " + rd.StartCountDown);
            }
            sb.AppendLine("Broj poduzeća: " + Cfg.Instance.MaxNumPod + ", broj korisnika: " + Cfg.Instance.MaxNumUsr);
            sb.AppendLine();
            sb.AppendLine("Poduzeće: " + Cfg.Instance.PodName + " (OIB " + Cfg.Instance.OIBPod + ")");
            sb.AppendLine("Korisnik: " + Cfg.Instance.UsrName);
            sb.AppendLine("Konverzija na EUR: " + Cfg.Instance.Cache.GetOpc("EUR_Conversion"));

            lblInfo.Text = sb.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblInfo.Location = new System.Drawing.Point(16, 16);
            this.lblInfo.Name = "lblInfo";
            // 
            // HelpInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Controls.Add(this.lblInfo);
            this.Name = "HelpInfo";
            this.Text = "O programu";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblInfo;
    }
}
