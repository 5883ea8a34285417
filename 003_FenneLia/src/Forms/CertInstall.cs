/*
 * Help form listing the manual steps for installing root certificates. On Load it writes the
 * steps, including the certificate folder path, into memUpute. Its button opens that folder in the
 * shell, creating the folder first.
 */
using System;
using CALNELIA.Utility;
using FenneLia.Helper;

namespace FenneLia.Forms
{
    /// <summary>
    /// Upute za ručnu instalaciju root certifikata FINA-e kad ih program nije mogao instalirati
    /// </summary>
    public partial class CertInstall : DevExpress.XtraEditors.XtraForm
    {
        public CertInstall()
        {
            InitializeComponent();
            SetEvents();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the path is resolved once per
        /// form. The instructions and the open-folder button both use it.
        /// </summary>
        string certDir = new FiskalizacijaSetup().GetDirName(Dirs.Certifikat);

        private void SetEvents()
        {
            this.Load += CertInstall_Load;
            btnOpenDir.Click += BtnOpenDir_Click;
            btnClose.Click += (s, e) => Close();
        }

        private void CertInstall_Load(object sender, EventArgs e)
        {
            memUpute.Text =
                "Root certifikati FINA-e nisu instalirani, fiskalizacija računa nije moguća." + Environment.NewLine + Environment.NewLine +
                "1. Preuzmite root certifikate FINA-e s www.fina.hr:" + Environment.NewLine +
                "   democacert.cer (testna okolina) i RDCca.cer (produkcija)." + Environment.NewLine +
                "2. Spremite ih u mapu:" + Environment.NewLine +
                "   " + certDir + Environment.NewLine +
                "3. Ponovite instalaciju (Provjera veze, Root certifikati) kao administrator računala" + Environment.NewLine +
                "   ili ih instalirajte ručno u spremište \"Pouzdani korijenski izdavatelji\" lokalnog računala.";
        }

        private void BtnOpenDir_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists, so the button works
                // on first use too. Any failure is shown as an error message rather than leaving
                // the click handler.
                System.IO.Directory.CreateDirectory(certDir);
                System.Diagnostics.Process.Start(certDir);
            }
            catch (Exception ex)
            {
                Util.MBoxErr(ex.Message);
            }
        }
    }
}
