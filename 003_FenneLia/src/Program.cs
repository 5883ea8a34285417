/*
 * Starts the desktop application. Main sets the Croatian culture, logging and the DataDirectory
 * path. Start then walks through registration, the main form, button images, the cache, the login
 * dialog and the menu, in that order. The message loop runs only if every step passes; a closed
 * registration dialog or a refused login ends the program without showing the main form. The main
 * form, images, cache, licence limits and menu are kept in Cfg.Instance for the rest of the
 * program.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Forms;
using FenneLia.Other;
using PisHub3.Forms;
using PisHub3.Registration;
using log4net;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia
{
    static class Program
    {
        static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Ulazna točka programa: registracija, glavni prozor, slike, cache, prijava, izbornik
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The culture is set on the thread before any form exists, so dates and numbers are
            // formatted the Croatian way throughout.
            CultureInfo hr = new CultureInfo("hr-HR");
            Thread.CurrentThread.CurrentCulture = hr;
            Thread.CurrentThread.CurrentUICulture = hr;
            log4net.Config.XmlConfigurator.Configure();
            // Makes |DataDirectory| in connection strings point to the executable's folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Application.StartupPath);

            Application.EnableVisualStyles();
            // This call must come before any window is created, which is why it precedes Start.
            Application.SetCompatibleTextRenderingDefault(false);
            log.Info("Pokretanje programa FenneLia");

            Main main;
            if (Start(out main))
            {
                Application.Run(main);
            }
            log.Info("Kraj rada");
        }

        /// <summary>
        /// Sve do glavnog prozora: false ako je registracija završena tipkom Kraj ili prijava odustala
        /// </summary>
        internal static bool Start(out Main main)
        {
            main = null;
            if (!CheckRegistration())
            {
                return false;
            }

            main = new Main();
            Cfg.Instance.MainForm = main;

            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            AppSpecific.LoadImages(AppSpecific.GraphicsDir("Buttons"), il);
            Cfg.Instance.ButtonImages = il;

            Cfg.Instance.Cache = new Cache();
            Cfg.Instance.Cache.LoadCache();

            Login login = new Login();
            login.LoginType = Login.LoginKind.AtStart;
            login.ShowDialog();
            if (!login.LoginAccepted)
            {
                return false;
            }

            Cfg.Instance.MenuItems = MenuItem.LoadMenu();
            return true;
        }

        /// <summary>
        /// Prozor registracije kod svakog pokretanja: program nastavlja s demo radom ili kao registriran,
        /// a ograničenja licence (broj poduzeća i korisnika) prenose se u Cfg.
        /// </summary>
        static bool CheckRegistration()
        {
            Registration reg = new Registration();
            reg.FormMode = Registration.RegFormMode.Register;
            reg.ShowDialog();
            // Either the end button or any dialog result other than OK ends the program.
            if (reg.EndPressed || reg.DialogResult != DialogResult.OK)
            {
                log.Info("Registracija: kraj rada");
                return false;
            }

            RegData rd = new RegData().GetReg();
            Cfg.Instance.MaxNumPod = rd.NumPod;
            Cfg.Instance.MaxNumUsr = rd.NumUsr;
            Cfg.Instance.Lic = rd.Lic;
            // Any status other than Registrated leaves IsRegistrated false.
            Cfg.Instance.IsRegistrated = rd.RegistrationStatus == RegStatus.Registrated;
            log.Info("Registracija: " + rd.RegistrationStatus);
            return true;
        }
    }
}
