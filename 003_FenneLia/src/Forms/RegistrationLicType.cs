/*
 * Lets the user pick one of three license types for a license request by mail. OK stores the
 * chosen type in LicType and clears Canceled; every other way of closing leaves Canceled true, so
 * callers should check it before reading LicType.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PisHub3.Registration;

namespace FenneLia.Forms
{
    /// <summary>
    /// Izbor vrste licence za zahtjev mailom (Registracija - Traženje licence mailom)
    /// </summary>
    public class RegistrationLicType : XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public bool Canceled { get; set; }

        public LicenseType LicType { get; set; }

        public RegistrationLicType()
        {
            InitializeComponent();
            SetEvents();
            // Set after InitializeComponent, so closing by Cancel, Esc (the form's CancelButton)
            // or the window's close box counts as canceled.
            Canceled = true;
        }

        private void SetEvents()
        {
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EditValue holds the LicenseType value of the selected item. It starts as Osnovna, so
            // OK without a change gives Osnovna.
            LicType = (LicenseType)rgLic.EditValue;
            Canceled = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.rgLic = new DevExpress.XtraEditors.RadioGroup();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // rgLic
            // 
            this.rgLic.Location = new System.Drawing.Point(12, 12);
            this.rgLic.Name = "rgLic";
            this.rgLic.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(LicenseType.Osnovna, "Osnovna (1 poduzeće, 1 korisnik)"),
                new RadioGroupItem(LicenseType.Standardna, "Standardna (2 poduzeća, 5 korisnika)"),
                new RadioGroupItem(LicenseType.Napredna, "Napredna (neograničeno)")});
            this.rgLic.Size = new System.Drawing.Size(300, 90);
            this.rgLic.EditValue = LicenseType.Osnovna;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.Text = "U redu";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.Text = "Odustani";
            // 
            // RegistrationLicType
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 154);
            this.Controls.Add(this.rgLic);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationLicType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vrsta licence";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rgLic;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
