/*
 * Keeps the local working folders for fiscalization files and installs two root certificates into
 * the machine's trusted root store. The constructor maps each Dirs value to a subfolder name.
 * GetDirName turns that into a full path under the application data root, and CreateFiskDirs
 * creates any folder that is missing. CheckIfCertInstalled is the entry point for certificates: it
 * first checks a stored option flag, then tries InstallRootCert, and shows an install dialog if
 * that fails. InstallRootCert handles the test certificate first, then the production one, and
 * skips each one that FindCertInStore already finds by thumbprint.
 */
using CALNELIA.Utility;
using Raverus.FiskalizacijaDEV;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace FenneLia.Helper
{
    class FiskalizacijaSetup
    {
        /// <summary>
        /// Dirs.Unknown has no entry here, so GetDirName(Dirs.Unknown) throws KeyNotFoundException.
        /// </summary>
        Dictionary<Dirs, string> FiskDirs = new Dictionary<Dirs, string>();
        public FiskalizacijaSetup()
        {
            FiskDirs.Add(Dirs.Error, "Greska");
            FiskDirs.Add(Dirs.ToPorezna, "Poslano");
            FiskDirs.Add(Dirs.FromPorezna, "Primljeno");
            FiskDirs.Add(Dirs.Certifikat, "FinaCert");
        }
        public void CreateFiskDirs()
        {
            foreach (var dirKey in FiskDirs.Keys)
            {
                var p = GetDirName(dirKey);
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
            }
        }

        public string GetDirName(Dirs dir)
        {
            // The result ends with the directory separator, so callers append a file name
            // directly, as Fiskalizacija does when it builds its file paths.
            return AppSpecific.AppDataRoot("Fiskalizacija") + FiskDirs[dir] + Path.DirectorySeparatorChar;
        }

        public bool InstallRootCert()
        {
            var certRoot = GetDirName(Dirs.Certifikat);
            // The && short-circuits, so if the test certificate fails, the production one is not
            // attempted; true means both were found or installed.
            return
            InstallCert(certRoot + "democacert.cer", Okolina.Test) &&
            InstallCert(certRoot + "RDCca.cer", Okolina.Produkcija);
        }

        bool InstallCert(string file, Okolina okolina)
        {
            // The lookup is by the environment's thumbprint, not by the file, so an already
            // trusted certificate is never read from disk.
            if (FindCertInStore(okolina))
            {
                log.Info(file + " već instaliran!");
                return true;
            }

            try
            {
                System.Security.Cryptography.X509Certificates.X509Store store =
                    new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                // Writing to the LocalMachine root store needs ReadWrite access; a failure to open
                // or add throws and is turned into false below.
                store.Open(OpenFlags.ReadWrite);
                X509Certificate2 certificate = new X509Certificate2(file);
                certificate.GetRawCertData();//ako nije baci exception
                store.Add(certificate);
                store.Close();
                log.Info("Instaliran " + file);
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Greška prilikom instalacije certifikata:" + file, ex);
                return false;
            }
        }
        /// <summary>
        /// msg is reset, then gets one line per certificate, production first and test second; the
        /// result is true only when both are found.
        /// </summary>
        public bool AreRootCertsInstalled(ref string msg)
        {
            msg = "";
            bool inst = true;
            if (FindCertInStore(Okolina.Produkcija))
            {
                msg += "Produkcijski FINA certifikat instaliran.";
            }
            else
            {
                msg += "Produkcijski FINA certifikat NIJE instaliran.";
                inst = false;
            }
            msg += "\r\n";
            if (FindCertInStore(Okolina.Test))
            {
                msg += "Testni FINA certifikat instaliran.";
            }
            else
            {
                msg += "Testni FINA certifikat NIJE instaliran.";
                inst = false;
            }

            return inst;
        }
        bool FindCertInStore(Okolina okolina)
        {
            string thumbprint = "64 51 28 b9 d9 42 60 64 1b d5 a5 f6 af 4f a6 8e 35 e2 f1 ae";
            if (okolina == Okolina.Produkcija)
            {
                thumbprint = "4c 4b ed f2 a8 d7 64 c1 fe dc 81 af d6 37 0f 50 30 7a 0a 12";
            }
            // The spaces are removed so the hex string is in the plain form that FindByThumbprint
            // matches.
            thumbprint = thumbprint.Replace(" ", "");

            System.Security.Cryptography.X509Certificates.X509Store store =
       new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            // validOnly is true, so an installed certificate whose chain does not validate counts
            // as not found.
            X509Certificate2Collection certificate = store.Certificates.Find(X509FindType.FindByThumbprint,
                                                                             thumbprint, true);
            if (certificate.Count > 0)
            {
                var en = certificate.GetEnumerator();
                while (en.MoveNext())
                {
                    var c = en.Current;
                    // A thumbprint match also needs the certificate's text form to contain the
                    // marker literal; otherwise the result is false.
                    if (c.ToString().Contains("FINA"))
                    {
                        return true;
                    }
                }

            }
            else
            {
                return false;
            }
            return false;
        }

        public bool CheckIfCertInstalled()
        {
            // This calls the parameterless InstallCert overload, which is driven by the option
            // flag, not the file-based one.
            if (InstallCert())
            {
                return true;
            }
            else
            {
                var f = new Forms.CertInstall();
                f.ShowDialog();
                return false;
            }
        }

        bool InstallCert()
        {
            var ctx = new Model.FenneLiaEntities();
            // Expects an option row with this key to exist; Find returns null when it is missing.
            var rbOpc = ctx.Opc.Find("CertRootInstalled");
            // Val is parsed as "True"/"False" text, matching the true.ToString() written below.
            if (Convert.ToBoolean(rbOpc.Val))
            {
                return true;
            }

            if (InstallRootCert())
            {
                // Persisting the flag lets later calls return at once without touching the
                // certificate store.
                rbOpc.Val = true.ToString();
                ctx.SaveChanges();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The logger is named after Program, so these entries appear under that logger.
        /// </summary>
        public static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));
    }

    public enum Dirs
    {
        Unknown,
        Error,
        ToPorezna,
        FromPorezna,
        Certifikat
    }
}
