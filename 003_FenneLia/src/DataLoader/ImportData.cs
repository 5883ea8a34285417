/*
 * Rebuilds or trims the FenneLia database through an Entity Framework context. All() first empties
 * the tables named by AllTableList through DeleteTables, then runs a fixed chain of loaders that
 * read semicolon- or comma-separated files under DataPath and insert rows. The loaders depend on
 * rows written by earlier ones, so the order matters: Usr sets IDUsrDataLoad, which later rows
 * carry as SysUser; Pod creates each Pod's default org unit and catch-all class before per-Pod
 * loaders run; and Ozn fills oznBag, which Ozv filters against. Several loaders replace the shared
 * ctx field with a fresh context, and later loaders then work on that new one. DeleteTablesByIDPod
 * removes a single Pod's rows and writes a log, while the other public methods reload only parts
 * such as partners, goods, code lists or per-Pod mail options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MK.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Other;
using FenneLia.Validation;
using CALNELIA.Validation;
using FenneLia.Loaders;
using Menu = FenneLia.Model.Menu;
using MenuItem = FenneLia.ModelLocal.MenuItem;


namespace FenneLia.DataLoader 
{
    /// <summary>
    /// Instance state builds up across calls: oznBag, name and surName are only ever added to and
    /// never cleared, while roba is cleared by the goods loaders, so a second run on the same
    /// instance starts with the sets from the first.
    /// </summary>
    internal class ImportData
    {

        #region Constants

        /// <summary>
        /// Folder that holds every input file. It is the DataLoadDir app setting, or DataLoad when
        /// that setting is absent, under the application base directory, and it ends with a
        /// separator so file names can be appended directly; for example, a base of C:\App\ with no
        /// setting gives C:\App\DataLoad\.
        /// </summary>
        public static readonly string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataLoadDir"] ?? "DataLoad") + Path.DirectorySeparatorChar;
        /// <summary>
        /// USR1 value that OznPrgAut and LoadSpecial look up to find the user ID stamped into
        /// SysUser before they load anything.
        /// </summary>
        private const string UsrDataLoad = "admin";
        /// <summary>
        /// OIB values: OIB_Fennevex goes on the default company partner built in
        /// AddDefaultPartners, and OIB_Elvonia on all three seeded users in Usr.
        /// </summary>
        public const string OIB_Fennevex = "12345678901";
        public const string OIB_Elvonia = "98765432109";
        /// <summary>
        /// Sifra of the catch-all class. KlasInternal appends a row with this code to each list it
        /// loads and marks only that row Prom.InitialLoadNoChange; GetPartnerKlas and
        /// GetNepoznataKlas look it up as the fallback class for partners and goods.
        /// </summary>
        public const string GroupNoSifra = "0000";
        /// <summary>
        /// Partner classes are stored under this IDPod instead of under a real Pod's ID, and both
        /// Klas and the partner lookups use the same value, so partner classes are shared by every
        /// Pod.
        /// </summary>
        public const int GroupPartnerIDPod = int.MinValue;
        /// <summary>
        /// OJ of the top-level org unit that PodAddOrgKlas creates for each Pod. OrgInternal hangs
        /// its child units under the row with this OJ, and PartnerInternal_FromFile assigns that
        /// unit to imported partners.
        /// </summary>
        public const int OJ_Default = 0;

        /// <summary>
        /// Pod IDs that get special handling: POD_FenneLia receives the test goods, the demo
        /// certificate and the company partner, while POD_ELBEVIA receives its own price file,
        /// goods loader, invoice report name and zero-rate prices.
        /// </summary>
        public const int POD_ELBEVIA = 10000;
        public const int POD_FenneLia = 9999;
        public const int POD_FennevexTest = 9998;
        /// <summary>
        /// Plain value that Usr encrypts with StringCipher and stores as the sysadmin user's
        /// password.
        /// </summary>
        public static string FennevexPass = "SYSADMIN_PASSWORD";

        /// <summary>
        /// USR1 login codes of the seeded users. USR_Demo also serves as the demo user's plain
        /// password, and the demo user is the one Auth grants every program to.
        /// </summary>
        public const string USR_Max_SysAdmin = "9999";
        public const string USR_Max_AppLoad = "App";
        public const string USR_Demo = "demo"; 
        public const string USR_Admin = "admin";

        /// <summary>
        /// Stored as the mail CC, From and User option of each Pod by PodAddMail, and as the
        /// company partner's Email in AddDefaultPartners.
        /// </summary>
        public const string MAIL_FENNELIA = "demo@company.example";

        #endregion


        #region Props

        /// <summary>
        /// User ID written to SysUser by most loaders. It keeps its previous value, 0 in a fresh
        /// process, until Usr saves the sysadmin user, so rows inserted before Usr in All carry
        /// that earlier value. Because it is static, every instance shares it, including the one
        /// InitDb creates.
        /// </summary>
        public static int IDUsrDataLoad = 0;

        /// <summary>
        /// First and last names that CollectNames gathers from Korisnici.csv. As sets they hold
        /// each distinct value once, and RadnikInternal picks from them by position with ElementAt.
        /// </summary>
        private HashSet<String> name = new HashSet<String>();
        private HashSet<String> surName = new HashSet<String>();
        /// <summary>
        /// Croatian names keyed by two-letter country code (drzHR) and by currency code (valHR).
        /// DrzHR and ValHR fill them, and Drz and Val use them to replace Naziv on the rows they
        /// insert.
        /// </summary>
        private Dictionary<string, string> drzHR = new Dictionary<string, string>();
        private Dictionary<string, string> valHR = new Dictionary<string, string>();
        /// <summary>
        /// Goods parsed by CollectRoba, from which RobaInternalPerPod selects; RobaFromFile and
        /// RobaFromFile_ELBEVIA clear the list when they start.
        /// </summary>
        private List<MyRoba> roba = new List<MyRoba>();

        /// <summary>
        /// Context shared by most loaders. KatUvj, Poruke, AddCerts, Poste, Partner, Roba, Ozv and
        /// PartnerInternal replace it, so each loader works on whichever context the last
        /// replacement left in this field.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// IDs of the Ozn rows inserted by Ozn. Ozv skips any value row whose code is not in this
        /// set, so Ozn must run first on the same instance.
        /// </summary>
        private HashSet<string> oznBag = new HashSet<string>();

        #endregion

        #region All


        public ImportData()
        {
            // Automatic change detection is off on the shared context, so repeated Add calls
            // during bulk loads do not rescan every tracked entity.
            ctx.Configuration.AutoDetectChangesEnabled = false;
        }

        /// <summary>
        /// Table names for the deletes, where detail tables such as RacDet, SklDokDet, PorezDet and
        /// KasaDet come before their header tables. A -X suffix tells DeleteTables not to reseed
        /// the identity, and DeleteTablesByIDPod uses the same list but touches only tables that
        /// have an IDPod column.
        /// </summary>
        private List<string> AllTableList()
        {
            return new List<string>()
            {
                "Ozv",
                "Ozn-X",
                "AppVal-X",
                "AppMsg-X",
                "OpcPod-X",
                "RacDig-X",
                "RacPrilog",
                "RacDig", 
                "RacDet", 
                "Rac",
                "RacUlazniDet", 
                "RacUlazni", 
                "RadNalDet", 
                "RadNal",
                "IzvadakPartner-X",
                "IzvadakTransakcija", 
                "Izvadak", 
                "PdvDet", 
                "Pdv",
                "PdvPer", 
                "AppLog",
                "AppErr",
                "Ztv", 
                "Stv", 
                "StvGot", 
                "DocTemplate", 
                "RacFiskBr-X",
                "Brojaci-X",
                "Blagajna", 
                "PProstor", 
                "Uvj", 
                "Pod-X", 
                "Tecaj",
                "Val", 
                "Usr",
                "SklZal", 
                "SklInv", 
                "SklCij", 
                "SklMod", 
                "SklPoz", 
                "SklDokDet", 
                "SklDok",
                "Prg", 
                "Aut", 
                "Org", 
                "Rad", 
                "Banka", 
                "Drz", 
                "Naselje", 
                "Posta", 
                "RacDet", 
                "Rac", 
                "RacDig", 
                "Roba", 
                "PartnerPor", 
                "KatPartner", 
                "PartnerIBAN", 
                "PartnerKontakt",
                "Partner", 
                "PartnerGotovina", 
                "Klas", 
                "Uvj", 
                "Roba", 
                "PorezDet", 
                "Porez", 
                "KasaDet", 
                "Kasa",
                "PartnerPor", 
                "Poruka", 
                "Tar",
                "Uvj", 
                "Kat",
                "Konto", 
                "Kamata", 
                "PartnerKamata", 
                "PDVKontiranje", 
                "AtrValTemplate", 
                "AtrVal", 
                "Multimedia", 
                "KpiDet", 
                "Kpi",
                "KalkDet", 
                "Kalk",
                "MenuSec-X"
            };
        }

        /// <summary>
        /// Empties each listed table with one DELETE, then reseeds its identity to 0 with DBCC
        /// CHECKIDENT unless the name ends in -X. For example, 'Ozn-X' only deletes from Ozn, while
        /// 'Rac' deletes from Rac and reseeds it. The name is wrapped in brackets with ] doubled
        /// for the DELETE, and single quotes are doubled inside the CHECKIDENT string literal.
        /// </summary>
        public static void DeleteTables(List<string> tables, FenneLiaEntities ctx)
        {
            foreach (string t in tables)
            {
                string t1 = t;
                bool doReseed = true;
                // Strips the two-character suffix, so 'Pod-X' becomes 'Pod' and the table is
                // emptied without touching its identity seed.
                if (t.EndsWith("-X"))
                {
                    doReseed = false;
                    t1 = t1.Substring(0, t1.Length - 2);
                }

                {
                    //delete i reseed se izvršava u 2 statementa jer Reseed javlja greške - ne izvršava se ni delete! Sve u jednom bloku se ignorira!
                    ctx.Database.ExecuteSqlCommand("DELETE FROM [" + t1.Replace("]", "]]") + "]");

                    if (doReseed)
                    {
                        ctx.Database.ExecuteSqlCommand("DBCC CHECKIDENT ('" + t1.Replace("'", "''") + "', RESEED, 0)");
                    }
                }
            }
        }

        /// <summary>
        /// Calls each SQL builder with idPod in list order, runs the statement, and appends it with
        /// its affected row count to s. Passing s by ref lets DeleteTablesByIDPod keep one log
        /// across several calls. Unlike the per-table loop there, any exception here propagates to
        /// the caller.
        /// </summary>
        private void DelDet(FenneLiaEntities ctx, ref string s, int idPod, List<Func<int,string>> funcList)
        {
            foreach (var f in funcList)
            {
                string sql = f(idPod);
                int a = ctx.Database.ExecuteSqlCommand(sql);
                ctx.SaveChanges();
                s += sql + " --> " + a.ToString() + Environment.NewLine;
            }
            
        }

        /// <summary>
        /// Removes one Pod's data in three phases: first the detail rows that are reached only
        /// through a header's IDPod, then every AllTableList table that has an IDPod column, and
        /// last the Pod row itself. Each statement and its row count are logged, and the log is
        /// written to a timestamped text file in the default output folder and then opened.
        /// </summary>
        public void DeleteTablesByIDPod(int idPod)
        {
            string all = "";
            // A separate local context, not the shared ctx field, runs every statement in this
            // method.
            FenneLiaEntities ctx = new FenneLiaEntities();

            //Delete D detalje
            List<Func<int, string>> f = new List<Func<int, string>>()
                {
                    DelPdv, DelKasa, DelRac, DelRacUlazni, DelFisRacBr,
                    DelSklDok, DelSklMod
                };
            
            // These join deletes pick detail rows through their header's IDPod, so they must run
            // while the headers still exist; once the Rac or SklDok rows are gone the joins would
            // match nothing.
            DelDet(ctx, ref all, idPod, f);

            foreach(string tableName in AllTableList())
            {
                all += tableName + " ... ";

                // Tables that HasIDPod rejects are logged as SKIP and left untouched.
                if (!HasIDPod(tableName, ctx))
                {
                    all += " SKIP!" + Environment.NewLine;
                    continue;
                }

                // idPod is an int, so the formatted value contains only digits.
                string query = "DELETE FROM " + tableName + " WHERE IDPod=" + idPod.ToString();
                // A failing delete, for example one blocked by a foreign key from a table that has
                // not been cleared yet, is logged with its message, and the loop moves on to the
                // next table.
                try
                {
                    int rows = ctx.Database.ExecuteSqlCommand(query);
                    ctx.SaveChanges();
                    all += query + " --> " + rows.ToString() + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    all += Environment.NewLine + ex.Message + Environment.NewLine;
                }
                
            }

            //Delete POD
            List<Func<int, string>> f2 = new List<Func<int, string>>()
                {
                   DelPod
                };
            // The Pod row is deleted last, after the tables that reference it have been cleared.
            DelDet(ctx, ref all, idPod, f2);



            // Colons are not allowed in Windows file names, so the time part of the timestamp uses
            // underscores.
            string path = AppSpecific.DefaultOutputDir() + "Brisanje_POD_" + DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss") + ".txt";

            File.WriteAllText(path, all);
            // Process.Start with a file path opens the log in the program associated with .txt
            // files.
            System.Diagnostics.Process.Start(path);


        }

        

        //delete related tables
        private string DelRac(int idPod)
        {
            // Template for a join delete that removes the RacDet rows whose Rac header belongs to
            // the Pod, with {0} filled by String.Format. DelPdv, DelKasa and DelRacUlazni build
            // their text from this one by renaming.
            string s = @"DELETE FROM RacDet
                FROM RacDet D
                JOIN Rac H ON
                D.IDRac = H.ID
                WHERE 
                    H.IDPod = {0}";
            s = String.Format(s, idPod);

            return s;
        }

        private string DelPdv(int idPod)
        {
            string s = DelRac(idPod);

            // Replace changes every occurrence of Rac, so RacDet becomes PdvDet, Rac becomes Pdv
            // and IDRac becomes IDPdv, which gives the same join for the Pdv tables.
            s = s.Replace("Rac", "Pdv");

            return s;
        }

        private string DelKasa(int idPod)
        {
            string s = DelRac(idPod);

            // The same rename produces KasaDet, Kasa and IDKasa.
            s = s.Replace("Rac", "Kasa");

            return s;
        }

        private string DelRacUlazni(int idPod)
        {
            string s = DelRac(idPod);

            // Here RacDet becomes RacUlazniDet and IDRac becomes IDRacUlazni, because every
            // substring Rac is replaced.
            s = s.Replace("Rac", "RacUlazni");

            return s;
        }

        private string DelSklDok(int IDPod)
        {
            // SklDokDet rows are reached through the IDPod of their SklDok header.
            string s = @"DELETE FROM SklDokDet
FROM SklDokDet D
JOIN SklDok H ON
D.IDSklDok=H.ID
WHERE H.IDPod=  {0}";

            s = String.Format(s, IDPod);

            return s;
        }

        private string DelFisRacBr(int IDPod)
        {
            // RacFiskBr carries IDPod itself, so no join is needed.
            string s = @"delete from RacFiskBr where idpod = {0}";

            s = String.Format(s, IDPod);

            return s;
        }

        private string DelPod(int IDPod)
        {
            // Deletes the Pod row by its ID; DeleteTablesByIDPod runs this as its final step.
            string s = @"delete from Pod where id = {0}";

            s = String.Format(s, IDPod);

            return s;
        }

        private string DelSklMod(int IDPod)
        {
            // SklMod rows belong to a Pod only through their Org, so the join filters on the org
            // unit's IDPod.
            string s = @"DELETE SklMod 
            FROM SklMod S
            JOIN Org O ON
	            O.ID=S.IDOrg
            WHERE
	            O.IDPod= {0}";

            s = String.Format(s, IDPod);

            return s;
        }


        /// <summary>
        /// Reports whether a table has an IDPod column by querying INFORMATION_SCHEMA.COLUMNS with
        /// the table name passed as a parameter. A result counts as yes only when exactly one
        /// matching column row comes back.
        /// </summary>
        private bool HasIDPod(string tableName, FenneLiaEntities ctx)
        {
            // The name 'pod', in any letter case, is accepted without a query.
            if (tableName.ToLower() == "pod")
            {
                return true;
            }
            // SqlDataAdapter built from a connection string creates its own connection, and Fill
            // opens and closes it, so the context's own connection is left untouched.
            SqlDataAdapter da = new SqlDataAdapter("select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @tableName and COLUMN_NAME='IDPod'", ctx.Database.Connection.ConnectionString);
            da.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count == 1;
        }
        


        /// <summary>
        /// Full rebuild: clears every AllTableList table, then runs the loaders below in order and
        /// prints each method's name and the time before it runs. An exception in any loader stops
        /// all the loaders after it.
        /// </summary>
        public void All()
        {
            DeleteTables(AllTableList(), ctx);

            // The order carries dependencies. Usr runs CollectNames, which Radnik needs, and sets
            // IDUsrDataLoad; Prg and Usr must precede Auth; Pod creates the default Org rows that
            // Org and Radnik use; Drz must precede Poste, Banke and Partner, which look up HR;
            // Klas must precede Partner and Roba; Porez must precede KatUvj and Roba; and Konto
            // must precede PDVKontiranje.
            List<Action> a = new List<Action>()
            {
                Cert,
                Ozn,
                Ozv,
                Pod,
                Val,
                Usr, //Ima ID-jeva vezanih na Pod i na Usr! 

                Prg,
                Auth,
                Org,
                Radnik,

                Drz,
                Poste,
                Banke,
                PoslProstor,

                
                Klas, 
                Partner, 
                DocTemplate,

                Porez,
                Kasa,
                Poruke,
                Tarifa,
                KatUvj,
                Roba,
                Konto,

                Kamata,                
                KamataPartner,
                Kpi, 
                PDVKontiranje,
                AtrValTemplate,

                LoadTecaj,
                InsertDbBuildDate

            };

            foreach (Action f in a)
            {
                // f.Method.Name gives the name of the loader method, for example Pod or Drz.
                System.Console.WriteLine( "{0} {1:HH:mm:ss}", f.Method.Name, DateTime.Now);
                f();
            }

        }

        /// <summary>
        /// Loads exchange rates through ExchangeRateLoader for a single fixed day, since the start
        /// and end arguments are equal.
        /// </summary>
        public void LoadTecaj()
        {
            ExchangeRateLoader l = new ExchangeRateLoader();
            l.Progress += L_Progress;
            // Progress events go to L_Progress, whose body is empty, so the load reports nothing
            // on screen.
            l.Load( new DateTime(2023,1,1),new DateTime(2023,1,1),true);
        }

        private void L_Progress(DateTime datum, string val, string valn)
        {
            
        }

        #endregion 

        /// <summary>
        /// Prepares a demo database: it sets the current Pod to POD_FenneLia, runs a full All() on
        /// a new instance, resets every option and menu to its default, reloads the cache and then
        /// generates fake data with CreateFakeData.
        /// </summary>
        public void InitDb()
        {
            //Setiraj IDPod 
            Cfg.Instance.IDPod = POD_FenneLia;

            //Punjena bazea podacima
            ImportData l = new ImportData();
            l.All();                 

            // This context keeps the default automatic change detection, so the property edits
            // below are saved without setting entity states by hand.
            FenneLiaEntities ctx = new FenneLiaEntities();
            Opc o = ctx.Opc.Find("LastGARROBEXExchgRateDate");
            // Sets the default of the last exchange-rate date to three days before now, formatted
            // yyyy-MM-dd; the loop that follows copies it into Val along with every other option.
            o.Def = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");

            // Resets each option's current value to its default, and the next loop resets each
            // menu's kind to its default kind; one SaveChanges stores both.
            foreach(Opc x in ctx.Opc)
            {
                x.Val = x.Def;
            }

            foreach( Menu x in ctx.Menu)
            {
                x.MenuKind = x.DefaultMenuKind;
            }

            ctx.SaveChanges();


            // The cache is rebuilt after the save so that it reads the options and menus just
            // reset.
            Cfg.Instance.Cache = new Cache();
            Cfg.Instance.Cache.LoadCache();

            // Fake data is created only after the cache is loaded, and with the current Pod
            // already set to POD_FenneLia.
            CreateFakeData c = new CreateFakeData();
            c.All();

        }

        /// <summary>
        /// Runs first in All. It stores false.ToString(), which is "False", in the
        /// CertRootInstalled option.
        /// </summary>
        private void Cert()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            ctx.Opc.Find("CertRootInstalled").Val = false.ToString();
            ctx.SaveChanges();
        }


        #region Kpi

        /// <summary>
        /// Hands the KPI header import to ImportKpi for POD_FenneLia only.
        /// </summary>
        public void Kpi()
        {
            ImportKpi i = new ImportKpi();
            i.ImportKpiHead(POD_FenneLia);
        }

        #endregion


        #region OznPrgAuth ------------------------------------

        /// <summary>
        /// Rebuilds only the program, authorisation and code-list tables. It clears them, finds the
        /// load user by USR1, then reloads Prg (including report programs), Auth, Ozn and Ozv in
        /// that order, and finally shows a message box.
        /// </summary>
        public void OznPrgAut()
        {
            // Ozn is emptied without a reseed, because the -X suffix keeps its identity seed as it
            // was.
            DeleteTables(new List<string>() { "Aut", "Prg", "Ozv",  "Ozn-X", }, ctx);
            // FirstOrDefault yields null when no user has this USR1, and reading .ID then throws,
            // after the tables above have already been emptied.
            IDUsrDataLoad = ctx.Usr.Where(x => x.USR1 == UsrDataLoad).FirstOrDefault().ID;  //SYSTEM LOAD

            ////KOLEKCIJE VAŽNE ZA FUNKCIONIRANJE 
            Prg();
            // Auth needs the Prg rows just saved, and Ozn must come before Ozv so that oznBag is
            // filled.
            Auth();
            Ozn();
            Ozv();

            MessageBox.Show(":)!");
        }
        #endregion


        /// <summary>
        /// Replaces partners, goods and the tables that reference them with the POD_FenneLia test
        /// files. Documents and prices are cleared before goods and partners, the two default
        /// partners are added, and then partners and goods are loaded from CSV.
        /// </summary>
        public void LoadSpecialRobaKupac()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            ctx.Configuration.AutoDetectChangesEnabled = false;

            // This local context keeps automatic change detection off, like the shared one.
            DeleteTables(new List<string>() { "RacDet", "Rac", "RacUlazniDet", "RacUlazni", "PdvDet", "Pdv", "Stv", "Ztv", "Uvj", "Roba", "PartnerIBAN", "PartnerKontakt", "Partner" } ,ctx);

            AddDefaultPartners(ctx);

            string path = ImportData.DataPath;

            // When DataPath does not exist, both files are read from a fixed temp folder instead.
            if ( !Directory.Exists( DataPath))
            {
                path = @"C:\TEMP\";
            }

            // With initalLoad true, IsMax is set from whether the file name contains "fennelia",
            // and this name does contain it.
            PartnerInternal_FromFile(path + @"Partner_FenneLiaTest.csv", null, true);
            RobaFromFile(path + @"Roba_FenneLiaTest.csv", null, POD_FenneLia);

            MessageBox.Show("Loaded!");
        }


        #region SpecialDataLoad ---------------

        /// <summary>
        /// Recreates the mail options for every Pod. It finds the load user, deletes all OpcPod
        /// rows, not only the mail ones, without a reseed, and calls PodAddMail for each Pod.
        /// </summary>
        public void LoadSpecial()
        {
            MessageBox.Show("Dev. load");
            IDUsrDataLoad = ctx.Usr.Where(x => x.USR1 == UsrDataLoad).FirstOrDefault().ID;  //SYSTEM LOAD
            DeleteTables(new List<string>() { "OpcPod-X" } , ctx);

            // ToList loads all Pods first, so PodAddMail can add and save on the same context
            // while the loop runs.
            foreach (Pod pod in ctx.Pod.ToList())
            {
                PodAddMail(ctx, pod.ID);
            }


            MessageBox.Show("Completed");
        }


        #endregion

        #region Kontiranje
        /// <summary>
        /// Builds PdvKontiranje rows from a windows-1250 semicolon file whose first line is a
        /// header. Lines with an empty first column are skipped; column 2 is a tax rate resolved to
        /// a PoreznaStopa PorezDet, column 4 is an account code resolved to a Konto, and all rows
        /// are saved together at the end.
        /// </summary>
        private void PDVKontiranje()
        {
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"PDV kontiranje.csv", c);
            int i = 0;
            foreach (String s in lines)
            {
                i += 1;
                if (i == 1) //Header
                {
                    continue;
                }

                string[] par = s.Split(new char[] { ';' });

                // Lines with an empty first column, such as a trailing blank line, produce no row.
                if (par[0].Trim().Length == 0 )
                {
                    continue;
                }



                // An empty rate column leaves IDPorezDet null; otherwise the rate is parsed with
                // the current culture and must match a PorezDet row, or reading .ID throws.
                var stopa = (int?)null;
                if (par[2].Trim().Length != 0)
                {
                    decimal stopaPar = Convert.ToDecimal(par[2]);
                    stopa = ctx.PorezDet.Where(x => x.Stopa == stopaPar && x.PORTIP == (int)PORTIP.PoreznaStopa).FirstOrDefault().ID;
                }

                string konto = par[4].Trim();

                // PD is required and converted with Convert.ToInt32, while VPD and KONTODRZ go
                // through GetIntVal, so either of them may be left blank.
                PdvKontiranje przp = new PdvKontiranje()
                {                    
                    PD = Convert.ToInt32(par[0]),                  
                    VPD = GetIntVal( par[1]),
                    IDPorezDet = stopa,
                    KONTODRZ = GetIntVal(par[3]),
                    IDKonto = ctx.Konto.Where(x=>x.Konto1 == konto).FirstOrDefault().ID,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                ctx.PdvKontiranje.AddRange(new List<PdvKontiranje>() { przp});

                
            }

            // Rows are only added inside the loop, so a failing line throws before anything from
            // this file is saved.
            ctx.SaveChanges();
        }

        /// <summary>
        /// Blank or whitespace-only text maps to null, and anything else goes through
        /// Convert.ToInt32, which accepts surrounding spaces. For example, ' 7 ' gives 7 and ''
        /// gives null, while non-numeric text throws FormatException.
        /// </summary>
        private int? GetIntVal( string s)
        {
            if ( s.Trim().Length == 0 )
            {
                return null;
            }
            return Convert.ToInt32(s); 
        } 


        /// <summary>
        /// Links countries to their currencies from a comma-separated file with a header line. It
        /// is called at the end of Drz, so it needs the Val rows that Val loads earlier in All.
        /// </summary>
        private void DrzVal()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            string path = DataPath + @"currency-country-codes.csv";
            // The file is read with the default encoding, unlike the windows-1250 files used
            // elsewhere.
            String[] lines = File.ReadAllLines(path);
            int i = 0;

            foreach (String s in lines)
            {
                i += 1;
                if (i == 1) //Header
                {
                    continue;
                }

                string[] par = s.Split(new char[] { ',' });
                // Column 3 is matched against Drz.Kod3 and column 14 against Val.Kod, both in
                // lower case, so the comparison ignores letter case.
                String kodDrz = par[3].ToLower();
                String kodVal = par[14].ToLower();
                
                Drz drz = ctx.Drz.Where(x => x.Kod3.ToLower() == kodDrz).FirstOrDefault();
                Val val = ctx.Val.Where(x => x.Kod.ToLower() == kodVal).FirstOrDefault();

                // IDVal is set only when both the country and the currency are found; other lines
                // are ignored. This context keeps automatic change detection on, so the edit is
                // saved.
                if (drz != null && val !=null)
                {
                    drz.IDVal = val.ID;
                }
 
            }
            ctx.SaveChanges();
        }


        #endregion


        #region Kamata

        /// <summary>
        /// Adds one interest-rate row per line of Kamate.csv after the header. The start date comes
        /// from column 0 and the rate from column 2, both parsed with the current culture; the
        /// remaining fields are fixed values.
        /// </summary>
        private void Kamata()
        {
            string[] lines = File.ReadAllLines(DataPath + @"Kamate.csv");
            int i = 0;
            foreach (String s in lines)
            {
                i += 1;
                if (i == 1) //Header
                {
                    continue;
                }
                string[] par = s.Split(new char[] { ';' });
                // Column 1 is not read; KAMGM, KAMV and PROM get the same constants on every row.
                Kamata k = new Kamata()
                {
                    OdDatuma = Convert.ToDateTime(par[0]),
                    KAMGM = 1,
                    KAMV = 0,
                    Stopa = Convert.ToDecimal(par[2]),
                    PROM = 3,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad

                };
                ctx.Kamata.AddRange(new List<Kamata>() { k });
            }
            ctx.SaveChanges();
        }

        private void KamataPartner()
        {

        }
        #endregion


        #region Konto

        /// <summary>
        /// Loads the chart of accounts from a windows-1250 file, skipping the header line. It uses
        /// a local context with change detection off and saves once at the end.
        /// </summary>
        private void Konto()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            ctx.Configuration.AutoDetectChangesEnabled = false;
            var c = Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"RRIF-RP2014KontniPlan.csv", c);
            int i = 0;

            foreach (String s in lines)
            {
                if (i == 0) //Header
                {
                    i++;
                    continue;
                }

                string[] par = s.Split(new char[] { ';' });

                Konto k = new Konto();
                // Account codes are right-padded with spaces to six characters, so '12' is stored
                // as '12' followed by four spaces, while codes of six or more characters stay
                // unchanged.
                k.Konto1 = par[0].Trim().PadRight(6, ' ');
                // The same source name is cut to 240 characters for Naziv and to 40 for
                // NazivKratki.
                k.Naziv = Util.TrimToLen(par[1], 240);
                k.NazivKratki = Util.TrimToLen(par[1], 40);
                k.PROM = 3;
                k.SysTime = DateTime.Now;
                k.SysUser = IDUsrDataLoad;

                ctx.Konto.Add(k);

                i++;

            }
            ctx.SaveChanges();
        }

        #endregion


        #region Document Template

        /// <summary>
        /// For each Pod it builds a master template with VS 0, whose header, footer and marketing
        /// HTML carry @-tokens, and document templates whose texts are empty and whose *Inherit
        /// flags are all 1. Everything is added per Pod and saved once after the loop.
        /// </summary>
        private void DocTemplate()
        {
            foreach (Pod p in ctx.Pod)
            {
                Partner partner = ctx.Partner.Find(p.IDPartner);
                PartnerIBAN piban = ctx.PartnerIBAN.OrderBy(x => x.Prioritet).Where(x => x.IDPartner == p.IDPartner).FirstOrDefault();
                if (piban != null)
                {
                    Util.ArrangeIBAN(piban.IBAN);
                }
                // vs is 0 for the master and is also part of its image file names; for Pod 9999
                // they are 9999_0_logo.png and 9999_0_sign.png.
                int vs = 0;
                // String.Format only places the token names into the HTML, so the stored text
                // keeps @Naziv, @Ulica, @OIB, @IBAN and the other tokens as literal text.
                var HeaderText = String.Format("<span style='font-family:Verdana;font-size:14pt;color:green;'>{0}  {1}, {2}, {3} {4}</span>" +
                        "<p style='color:black'>OIB:{5}  <b>IBAN:{6}</b></p>", "@Naziv", "@Ulica", "@Mjesto", "@PTTBroj", "@PTTNaziv", "@OIB", "@IBAN");

                var FooterText = String.Format("Tel/fax:{0} <span style='font-weight:bold;font-size=10pt'>|</span> E-Mail:{1} <span style='font-weight:bold;font-size=10pt'>|</span> {2}", "@Tel", "@EmailGlavni", "@URL");

                var MarketingText = String.Format("<span style='font-weight:bold;font-size=10pt;color:crimson'>Informirajte se o našem novom proizvodu na adresi {0}","@URL");

                // Convert.ToInt32(false) stores 0, so every part of the master template uses its
                // own text or picture.
                DocTemplate dt = new DocTemplate()
                {
                    VS = vs,
                    IDPod = p.ID,
                    RDLCName = "",
                    TemplateName = "Temeljni predložak - MASTER",
                    DocNameOnReport = "",
                    HeaderText = HeaderText,
                    HeaderTextInherit = Convert.ToInt32(false),
                    HeaderLogoPicPath = string.Format("{0}_{1}_{2}", p.ID, vs, "logo.png"),
                    HeaderLogoPicPathInherit = Convert.ToInt32(false),
                    FooterText = FooterText,
                    FooterTextInherit = Convert.ToInt32(false),
                    MarketingText = MarketingText,
                    MarketingTextInherit = Convert.ToInt32(false),
                    SignPicPath= string.Format("{0}_{1}_{2}", p.ID, vs, "sign.png"),
                    SignPicPathInherit = Convert.ToInt32(false),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };
                // Each document template sets every *Inherit flag to Convert.ToInt32(true), which
                // is 1, and leaves the matching texts and picture paths empty.
                DocTemplate dt1 = new DocTemplate()
                {
                    VS = 710,
                    IDPod = p.ID,
                    TemplateName = "Obrazac računa",
                    DocNameOnReport = "Račun",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                // Only POD_ELBEVIA gets a report name on its invoice template; every other Pod
                // keeps an empty RDLCName.
                if (p.ID == POD_ELBEVIA)
                {
                    dt1.RDLCName = "ElbeviaRacun";
                }

                DocTemplate dt2 = new DocTemplate()
                {
                    VS = 760,
                    IDPod = p.ID,
                    TemplateName = "Obrazac otpremnice",
                    DocNameOnReport = "Otpremnica",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                DocTemplate dt3 = new DocTemplate()
                {
                    VS = 711,
                    IDPod = p.ID,
                    TemplateName = "Račun storno",
                    DocNameOnReport = "Račun storno",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                DocTemplate dt4 = new DocTemplate()
                {
                    VS = 705,
                    IDPod = p.ID,
                    TemplateName = "Ponuda",
                    DocNameOnReport = "Ponuda",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                DocTemplate dt5 = new DocTemplate()
                {
                    VS = 1000,
                    IDPod = p.ID,
                    TemplateName = "Skladišni dokumenti",
                    DocNameOnReport = "Skladišni dokumenti",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                DocTemplate dt6 = new DocTemplate()
                {
                    VS = 500,
                    IDPod = p.ID,
                    TemplateName = "Radni nalozi",
                    DocNameOnReport = "Radni nalog",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                DocTemplate dt7 = new DocTemplate()
                {
                    VS = 501,
                    IDPod = p.ID,
                    TemplateName = "Radni nalozi - storno",
                    DocNameOnReport = "Radni nalog - storno",
                    RDLCName = "",
                    HeaderText = "",
                    HeaderTextInherit = Convert.ToInt32(true),
                    HeaderLogoPicPath = "",
                    HeaderLogoPicPathInherit = Convert.ToInt32(true),
                    FooterText = "",
                    FooterTextInherit = Convert.ToInt32(true),
                    MarketingText = "true",
                    MarketingTextInherit = Convert.ToInt32(true),
                    SignPicPath = "",
                    SignPicPathInherit = Convert.ToInt32(true),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                // Rows are added per Pod inside the loop, and the single SaveChanges after the
                // loop writes them all.
                ctx.DocTemplate.AddRange(new List<DocTemplate>() { dt, dt1, dt3, dt4, dt5, dt6, dt7 });
            }

            ctx.SaveChanges();
        }


        #endregion


        #region KatUvj
        /// <summary>
        /// Replaces the shared context with a new one, with change detection off, and builds
        /// catalogs and prices for each Pod through KatInternal.
        /// </summary>
        private void KatUvj()
        {
            ctx = new FenneLiaEntities();
            ctx.Configuration.AutoDetectChangesEnabled = false;
            
            // ToList loads the Pods first, so KatInternal can query and save on the same context
            // while the loop is still running.
            foreach (Pod p in ctx.Pod.ToList())
            {
                KatInternal(p);
            }


            
        }


        /// <summary>
        /// Adds a CHF and an EUR basic catalog for the Pod and saves them. It then adds a Uvj price
        /// for each pair of a Kat row in the table (not only this Pod's) and one of this Pod's
        /// goods, using a second context that saves once per catalog.
        /// </summary>
        private void KatInternal( Pod pod)
        {
            // First() throws when CHF or EUR is missing, so Val must have run before this.
            Val chf = ctx.Val.Where(x => x.Kod == "CHF").First();
            Val eur = ctx.Val.Where(x => x.Kod == "EUR").First();

            String[] lines = new String[0];
            // Only POD_ELBEVIA reads a price file. Every other Pod keeps an empty array, which
            // makes GetCijena choose fixed prices from the catalog name.
            if (pod.ID == POD_ELBEVIA)
            {
                var c = System.Text.Encoding.GetEncoding("windows-1250");
                lines = File.ReadAllLines( DataPath + @"ELBEVIA_Roba.csv", c);
            }
                           

            List<Val> l = new List<Val>();
            l.Add(chf);
            l.Add(eur);

            foreach (Val v in l)
            {
                // VrijediDo is January 1 of the current year plus two, and Naziv combines the
                // currency code with the Pod name, cut to 50 characters.
                Kat k = new Kat()
                {
                    IDPod = pod.ID,
                    IDVal = v.ID,
                    KAT1 = "C001-" + v.Kod,
                    Naziv = ("Osnovni cjenik u " + v.Kod + ", " + pod.Naziv).TrimToLen(50),
                    VrijediDo = new DateTime( DateTime.Now.Year,1,1).AddYears(2),
                    Rok = 30,
                    UVJPOR = 1,
                    IDKasa = null,                 
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };
                ctx.Kat.Add(k);

            }

            ctx.SaveChanges();










            // By default prices use the first PorezDet row with rate 25 and a 10 percent discount,
            // while POD_ELBEVIA uses the first row with rate 0 and no discount.
            decimal rabatPosto = 10;
            PorezDet porezDet = ctx.PorezDet.Where(x => x.Stopa == 25).First();
            if (pod.ID == POD_ELBEVIA)
            {
                porezDet = ctx.PorezDet.Where(x => x.Stopa == 0).First();
                rabatPosto = 0;
            }


            // Price rows go through their own context with change detection off, separate from the
            // context that holds the catalogs just saved.
            FenneLiaEntities c1 = new FenneLiaEntities();
            c1.Configuration.AutoDetectChangesEnabled = false;

            
           

            // ToList loads the catalogs and the goods up front, so adding to c1 during the loops
            // does not interfere with reading from ctx.
            foreach (var kat in ctx.Kat.ToList())
            {
                int cnt = 0;

                foreach (Roba roba in ctx.Roba.Where(x => x.IDPod == pod.ID).ToList() )
                {                    

                    decimal cijena = GetCijena(kat, lines, roba.IDENT);
                    c1.Uvj.Add(new Uvj()
                    {
                        IDPod = pod.ID,
                        IDKat = kat.ID,
                        Datum = new DateTime(2000, 1, 1),
                        IDRoba = roba.ID,
                        Cijena = cijena,
                        RabatPosto = rabatPosto,
                        IDPorezDet = porezDet.ID,
                        SysTime = DateTime.Now,
                        SysUser = IDUsrDataLoad
                    });
                    cnt++;
                    
                }
                // Saving once per catalog writes that catalog's price rows in one batch, before
                // the next catalog starts.
                c1.SaveChanges();
            }

            c1.SaveChanges();
        }

        /// <summary>
        /// Without price lines, the price depends only on the catalog name, checked
        /// case-insensitively in this order: HRH gives 1, EUR 8, CHF 7, and anything else 0.5. A
        /// name like 'Osnovni cjenik u CHF, ...' therefore gets 7. With price lines, IDENT '0'
        /// costs 0, and any other IDENT takes the last column of the first line whose column 1
        /// matches it.
        /// </summary>
        private decimal GetCijena( Kat k, String[] lines, string ident)
        {
            //date sam neki dan ak elbevia ne salje nista..tu zano cijenu staviis
            if (lines.Length == 0)
            {
                if (k.Naziv.ToUpper().Contains("HRH") )
                {
                    return 1;
                }

                if (k.Naziv.ToUpper().Contains("EUR"))
                {
                    return 8;
                }

                if ( k.Naziv.ToUpper().Contains("CHF"))
                {
                    return 7;
                }

                return 0.5M;
            }

            // IDENT "0" gets price 0 without a file lookup.
            if ( ident == "0")
            {
                return 0;
            }

            foreach ( string s in lines)
            {
                string[] parts = s.Split(new char[] { ';' });
                if (parts[1].Trim().ToLower() == ident.Trim().ToLower())
                {
                    return Convert.ToDecimal(parts[parts.Length-1], CultureInfo.InvariantCulture);
                }
            }
            // An IDENT that no line matches stops the whole load with an exception that includes
            // the IDENT.
            throw new Exception("Ne mogu naći robu "+ ident);

        }

        #endregion


        #region Porez
        
           /// <summary>
           /// Adds the PDV rate rows under the PDV Porez row: a 0 rate with PORTIP 0, and PORTIP 1
           /// rows at 0, 5, 10, 13, 22, 23 and 25, each with its own validity range. All of them
           /// are saved together.
           /// </summary>
           private void PorezDet()
        {
            // Porez saves PDV just before calling this method; without that row, pdv is null and
            // pdv.ID throws.
            Porez pdv = ctx.Porez.Where(x => x.Kod == "PDV").FirstOrDefault();
            DateTime date = new DateTime(2000, 1, 1);
            DateTime date1 = new DateTime(2050, 1, 1);

            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = date, DatumDo = date1, Stopa = 0, PORTIP = 0, Napomena = "Ne računa se", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = date, DatumDo = date1, Stopa = 0, PORTIP = 1, Napomena = "Nulta stopa", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2015,1,1), DatumDo = new DateTime(2050, 1, 1), Stopa = 5, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2000, 1, 1), DatumDo = new DateTime(2013,12,31), Stopa = 10, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2014, 1, 1), DatumDo = new DateTime(2050, 1, 1), Stopa = 13, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2000, 1, 1), DatumDo = new DateTime(2009, 7, 31), Stopa = 22, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2009, 8, 1), DatumDo = new DateTime(2012, 2, 29), Stopa = 23, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.PorezDet.Add(new PorezDet { IDPorez = pdv.ID, DatumPrimjene = new DateTime(2012, 3, 1), DatumDo = new DateTime(2050, 1, 1), Stopa = 25, PORTIP = 1, Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.SaveChanges();
        }
        #endregion


        #region Tarifa


        /// <summary>
        /// Reads Tarifa.csv with the default encoding, skipping blank lines and lines that start
        /// with //. Each remaining line gives Broj, Oznaka, Opis, a rate parsed with the invariant
        /// culture (so '25.5' is 25.5), and the integer columns RZU and RZI.
        /// </summary>
        private void Tarifa()
        {
            string[] lines = File.ReadAllLines(DataPath + @"Tarifa.csv");

            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                // The line is split before the skip test, but a skipped line's parts are never
                // read, so blank and comment lines cannot fail here.
                if ( s.Trim().Length == 0  || s.Trim().StartsWith("//"))
                {
                    continue;
                }
                Tar t = new Tar()
                {
                    Broj = par[0],
                    Oznaka = par[1],
                    Opis = par[2],
                    Stopa = Convert.ToDecimal(par[3], CultureInfo.InvariantCulture),
                    RZU = Convert.ToInt32(par[4]),
                    RZI = Convert.ToInt32(par[5]),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };
                ctx.Tar.Add(t);

            }
            ctx.SaveChanges();
        }
        #endregion


        #region Poruke

        /// <summary>
        /// Replaces the shared context, with change detection off, and loads Poruka.csv rows of
        /// code, integer VTXT and message text, skipping blank lines and // lines. Loaders that run
        /// after this in All use the new context.
        /// </summary>
        private void Poruke()
        {
            ctx = new FenneLiaEntities();
            ctx.Configuration.AutoDetectChangesEnabled = false;

            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Poruka.csv", c);

            foreach (String s in lines)
            {
                if (s.Trim().Length == 0 || s.Trim().StartsWith("//"))
                {
                    continue;
                }

                string[] par = s.Split(new char[] { ';' });
                
                Poruka p = new Poruka()
                {
                    Kod = par[0],
                    VTXT = Convert.ToInt32(par[1]),
                    Poruka1 = par[2],
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };
                ctx.Poruka.Add(p);

            }
            ctx.SaveChanges();



        }
        #endregion


        #region Kasa

        /// <summary>
        /// Creates cash desks for every Pod from Kasa.csv, where each line holds a desk number, a
        /// day count and a percentage. It uses a local context and saves once at the end.
        /// </summary>
        public void Kasa()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            string[] lines = File.ReadAllLines(DataPath + @"Kasa.csv");

            // kasBag holds codes from every Pod handled so far, so a code built for a later Pod
            // that matches an earlier one creates no new desk.
            HashSet<string> kasBag = new HashSet<string>();

            Kasa k = null;

            foreach (Pod p in ctx.Pod)
            {
                foreach (string s in lines)
                {
                    string[] parts = s.Split(new char[] { ';' });
                    string kod = p.Naziv.Substring(0, 1) + "K" + parts[0];
                    // Only the first line with a new code creates a Kasa. Each line then adds a
                    // KasaDet to k, the desk created most recently, so all lines for one desk must
                    // follow each other.
                    if (!kasBag.Contains(kod))
                    {

                        k = new Kasa()
                        {
                            IDPod = p.ID,
                            Kod = kod,
                            Naziv = "Kasa " + parts[0],
                            SysTime = DateTime.Now,
                            VKK = 0,
                            SysUser = IDUsrDataLoad,
                            KasaDet = new BindingList<KasaDet>()
                        };

                        ctx.Kasa.Add(k);
                        kasBag.Add(kod);
                    }

                    // The day count is read as an integer and the percentage with the invariant
                    // culture, so '2.5' is 2.5.
                    k.KasaDet.Add(new KasaDet()
                    {
                        BrojDana = Convert.ToInt32(parts[1]),
                        Postotak = Convert.ToDecimal(parts[2], CultureInfo.InvariantCulture),
                        SysTime = DateTime.Now,
                        SysUser = IDUsrDataLoad
                    });
                }
            }

            ctx.SaveChanges();
        }
        #endregion


        #region Porez

        /// <summary>
        /// Adds the three tax kinds PDV, PNP and OST and saves them, so PDV has an ID, before
        /// PorezDet looks it up by code.
        /// </summary>
        public void Porez()
        {
            Porez pdv = new Porez { Kod = "PDV", Naziv = "Porez na dodanu vrijednost", Napomena = "",  SysTime = DateTime.Now, SysUser = IDUsrDataLoad };
            Porez pnp = new Porez { Kod = "PNP", Naziv = "Porez na potrošnju", Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad };
            Porez ost = new Porez { Kod = "OST", Naziv = "Ostali porezi", Napomena = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad };

            ctx.Porez.Add(pdv);
            ctx.Porez.Add(pnp);
            ctx.Porez.Add(ost);

            ctx.SaveChanges();
            PorezDet();

        }


        #endregion


        #region Prg ------------------------

        /// <summary>
        /// Adds one Prg per menu item, cutting code, name and description to 8, 50 and 100
        /// characters. Items whose GetAuth is true get OVL 999 and the others 0.
        /// </summary>
        public void Prg()
        {
            List<MenuItem> mList = MenuItem.LoadMenu();

            foreach (MenuItem m in mList)
            {
                // TrimToLen cuts longer codes to 8 characters, so two menu codes that share their
                // first eight characters produce equal PRG1 values.
                ctx.Prg.Add(new Prg
                {
                    PRG1 = m.PrgCode.TrimToLen( 8),
                    Naziv = m.PrgName.TrimToLen(50),
                    Opis = m.PrgDesc.TrimToLen(100),
                    OVL = m.GetAuth ? 999 : 0,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                });
            }

            ctx.SaveChanges();

            // Report programs are added only after the menu programs are saved.
            PrgRep();
        }


        /// <summary>
        /// Adds a Prg for every Report row, with OVL 0 and the same 8, 50 and 100 character limits.
        /// </summary>
        public void PrgRep()
        {
            foreach (Report r in ctx.Report.ToList() )
            {
                ctx.Prg.Add(new Prg
                {
                    PRG1 = r.Code.TrimToLen( 8),
                    Naziv = r.Name.TrimToLen(50),
                    Opis = r.Desc.TrimToLen(100),
                    OVL = 0,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                });
            }

            ctx.SaveChanges();
        }

        /// <summary>
        /// Writes the current time, formatted dd.MM.yyyy HH:mm:ss, into the FenneLia_DbBuildDate
        /// option as both default and value. It runs last in All, so it records when loading
        /// finished.
        /// </summary>
        public void InsertDbBuildDate()
        {
            Opc odb = ctx.Opc.Find("FenneLia_DbBuildDate");
            odb.Def = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"); ;
            odb.Val = odb.Def;
            ctx.SaveChanges();

        }

            #endregion



        #region AtrValTemplate
        /// <summary>
        /// Loads attribute templates from a windows-1250 file, skipping // lines and blank lines.
        /// Each row holds an integer ATR_TMPL, a name and the import spec text.
        /// </summary>
        public void AtrValTemplate()
        {
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"AtrValTemplate.csv", c);

            foreach (String s in lines)
            {
                if (s.Trim().StartsWith("//"))
                {
                    continue;
                }

                if (s.Trim().Length == 0)
                {
                    continue;
                }


                string[] par = s.Split(new char[] { ';' });
                AtrValTemplate v = new AtrValTemplate()
                {
                    ATR_TMPL = Convert.ToInt32(par[0]),
                    Name = par[1],
                    ImportSpec = par[2],


                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };


                ctx.AtrValTemplate.Add(v);

            }
            ctx.SaveChanges();
        }
        #endregion

        #region Ozn ---------------------------------------------

        /// <summary>
        /// Loads code-list headers from Ozn.csv and remembers each ID in oznBag for Ozv. Only lines
        /// starting with // are skipped, so every other line, blank ones included, needs at least
        /// two columns.
        /// </summary>
        public void Ozn()
        {
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Ozn.csv",c);

            foreach (String s in lines)
            {
                if (s.Trim().StartsWith("//"))
                {
                    continue;
                }

                string[] par = s.Split(new char[] { ';' });
                // The description is trimmed, stripped of surrounding double quotes and trimmed
                // again, so ' "Jedinice mjere" ' becomes Jedinice mjere.
                Ozn o = new Ozn()
                {
                    ID = par[0].Trim(),
                    Opis = par[1].Trim().TrimStart('"').TrimEnd('"').Trim(),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };


                ctx.Ozn.Add(o);

                // oznBag gets the ID even before the save, so Ozv on the same instance sees every
                // code this method added.
                oznBag.Add(o.ID);
            }
            ctx.SaveChanges();
        }
        #endregion


        #region Ozv
        /// <summary>
        /// Empties Ozv with raw SQL and loads code values from Ozv.csv. Each line holds a code, an
        /// integer value, a name, an integer sort key and reserved text, and lines whose code is
        /// not in oznBag are skipped.
        /// </summary>
        public void Ozv()
        {
            // Ozv is emptied here as well, so this method works on its own, as when OznPrgAut
            // calls it.
            ctx.Database.ExecuteSqlCommand("DELETE FROM Ozv");

            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Ozv.csv", c);
            int i = 0;
            string info = "";
            try
            {
                foreach (String s in lines)
                {
                    if ( s.StartsWith("//") )
                    {
                        continue;
                    }

                    // info keeps the current line so that the catch block can print the line that
                    // failed before it rethrows.
                    info = s;

                    string[] par = s.Split(new char[] { ';' });

                    // A value whose code is not in oznBag is dropped without any message, so Ozn
                    // must run on this instance first.
                    if (oznBag.Contains(par[0].Trim()) == false)
                    {
                        continue;
                    }

                    ctx.Ozv.Add(new Ozv()
                    {
                        OZN = par[0].Trim(),
                        Vri = Convert.ToInt32(par[1]),
                        Naziv = par[2].Trim(),
                        Sort = Convert.ToInt32(par[3]),
                        Reserved = par[4].Trim(),
                        PROM = 1,
                        SysTime = DateTime.Now,
                        SysUser = IDUsrDataLoad
                    });


                    if (i % 100 == 0)
                    {
                        ctx.SaveChanges();
                        ctx.Dispose();
                        ctx = new FenneLiaEntities();
                        ctx.Configuration.AutoDetectChangesEnabled = false;
                    }


                }
                ctx.SaveChanges();

            }
            catch (Exception er)
            {
                System.Console.WriteLine("Line with error " + info);
                throw er;
            }
        }
        #endregion
            


        #region Auth -------------------------

        /// <summary>
        /// Grants the demo user every Prg in every Pod, one Aut row per pair of Pod and program,
        /// all saved together; 2 Pods and 150 programs give 300 rows.
        /// </summary>
        public void Auth()
        {
            // First() throws when the demo user is missing, so Usr must have run.
            Usr demo = ctx.Usr.Where(x => x.USR1 == USR_Demo).First();

            // ToList loads Pods and programs up front, so the nested loops do not keep readers
            // open while rows are added.
            foreach (Pod pod in ctx.Pod.ToList())
            {                
                foreach (Prg prg in ctx.Prg.ToList() )
                {
                    ctx.Aut.Add(new Aut()
                    {
                        IDPod = pod.ID,
                        IDPrg = prg.ID,
                        IDUsr = demo.ID,
                        SysUser = IDUsrDataLoad,
                        SysTime = DateTime.Now
                    });
                }
            };
            ctx.SaveChanges();
        }

        #endregion



        #region Radnik ---------------------------------
        /// <summary>
        /// Reads Korisnici.csv and keeps only lines of exactly two space-separated words with no
        /// digit or punctuation, shorter than 20 characters once trimmed. The first word goes to
        /// surName and the second to name, so ALFA BETA adds ALFA and BETA, while ALFA-BETA GAMA is
        /// dropped because of the hyphen.
        /// </summary>
        private void CollectNames()
        {
            String[] lines = File.ReadAllLines(DataPath + @"Korisnici.csv");
            foreach (String s in lines)
            {
                string ss = s.Trim();

                // The trimmed line is split on single spaces, so two spaces between words give
                // three parts and the line is dropped by the two-part check.
                string[] par = ss.Split(new char[] { ' ' });

                if (s.Length == 0)
                {
                    continue;
                }

                if (s.Any(c => Char.IsDigit(c))) //ne smije sadrživati brojeve
                {
                    continue;
                }

                if (s.Any(c => Char.IsPunctuation(c))) //ne smije sadrživati znakove
                {
                    continue;
                }

                if (par.Length != 2)//ima ponekad 3 dijela
                {
                    continue;
                }

                if (ss.Length >= 20) //ponekad ima puno još nepozantih dijelova
                {
                    continue;
                }


                // The word order in the file is surname first, then first name.
                name.Add(par[1].Trim());
                surName.Add(par[0].Trim());
            }
        }

        /// <summary>
        /// Adds two employees to every Pod. It depends on name and surName, which Usr fills by
        /// calling CollectNames, and on each Pod having an Org.
        /// </summary>
        public void Radnik()
        {
            foreach (Pod pod in ctx.Pod.ToList())
            {
                RadnikInternal(pod.ID, pod.Naziv);
            }
        }

        /// <summary>
        /// Builds two random employees for one Pod, attached to the first Org row found for that
        /// Pod, and saves them together.
        /// </summary>
        private void RadnikInternal(int idPod, string podName)
        {

            // Spaces, dots and hyphens are removed from the Pod name used in the address, so 'Gama
            // d.o.o.' becomes 'Gamadoo'; the doo removal further down then leaves 'Gama'.
            podName = podName.Replace(" ", "").Replace(".", "").Replace("-", "");

            // When the Pod has no Org, org is null and org.ID throws in the Add below.
            Org org = ctx.Org.Where(x => x.IDPod == idPod).FirstOrDefault();

            Random r = new Random();


            TextInfo ti = Thread.CurrentThread.CurrentCulture.TextInfo;

            // Two employees per Pod, with RAD1 set to 0 and 10.
            for (int i = 0; i <= 1; i++)
            {
                int maxi = name.Count() - 1;
                int firsti = r.Next(0, maxi);
                int lasti = r.Next(0, maxi);

                // Names are title-cased with the current culture after being lowered, so ALFA
                // becomes Alfa, and the full name is cut to 50 characters.
                String s = ti.ToTitleCase(surName.ElementAt(firsti).ToLower()).Trim();
                String ss = ti.ToTitleCase(name.ElementAt(lasti).ToLower()).Trim();

                string ime = s + " " + ss;
                if (ime.Length > 50)
                {
                    ime = ime.Substring(0, 50);
                }

                // The address's local part is the surname's first letter plus the first name, and
                // the whole address is lower-cased after every 'doo' is removed.
                string eMail = (s.Substring(0, 1) + ss + "@" + podName + ".hr").Replace("doo", "").ToLower();

                // The phone number is a random number from 10000000 to 89999999, formatted with
                // spaces, so 12345678 becomes '12 345 678'.
                ctx.Rad.Add(new Rad()
                {
                    IDPod = idPod,
                    EMail = eMail,
                    Tel = r.Next(10000000, 90000000).ToString("00 000 000"),
                    RAD1 = i * 10,
                    IDOj = org.ID,
                    Naziv = ime,
                    TUSR = 0, //0: obicni rad, 1. SYSADM, 2. admin, 10. prodavac
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                });
            }


            ctx.SaveChanges();
        }

        #endregion Radnik


        #region Usr

        /// <summary>
        /// Collects names for Radnik, then adds the sysadmin, demo and admin users with passwords
        /// encrypted by StringCipher. Once saved, the sysadmin's new ID becomes IDUsrDataLoad for
        /// the loaders that follow.
        /// </summary>
        public void Usr()
        {
            CollectNames();

            // Each password is passed through StringCipher.Encrypt before it is stored, and the
            // demo user's password is its own login code.
            String demoPass = StringCipher.Encrypt(USR_Demo);
            String adminPass = StringCipher.Encrypt("admin");

            String fennevexPass = StringCipher.Encrypt(FennevexPass);

            // These three users carry the previous IDUsrDataLoad as SysUser, since it changes only
            // after this save.
            Usr admin = new Usr() { USR1 = USR_Max_SysAdmin, Naziv = "FenneLia sysadmin"      , OIB = OIB_Elvonia, Lozinka = fennevexPass, TUSR = 999, SysTime = DateTime.Now, SysUser = IDUsrDataLoad };
            ctx.Usr.Add(admin);

            ctx.Usr.Add( new Usr() { USR1 = USR_Demo, Naziv = "Demo korisnik", OIB = OIB_Elvonia, Lozinka = demoPass, TUSR = 9, SysTime = DateTime.Now, SysUser = IDUsrDataLoad });
            ctx.Usr.Add(new Usr() { USR1 = USR_Admin, Naziv = "Admin korisnik", OIB = OIB_Elvonia, Lozinka = adminPass, TUSR = 999, SysTime = DateTime.Now, SysUser = IDUsrDataLoad });


            ctx.SaveChanges();
            // The ID is assigned by SaveChanges, so it has to be read after the save.
            IDUsrDataLoad = admin.ID;
        }

        #endregion Usr


        #region Pos. prostor


        /// <summary>
        /// Adds four premises per Pod through PoslProstorInternal and saves them so they have IDs.
        /// It then gives each PProstor row in the table four registers, numbered 0 to 3, that
        /// combine numbering type and sending mode, and saves them.
        /// </summary>
        public void PoslProstor()
        {
            foreach (Pod p in ctx.Pod)
            {
                PoslProstorInternal(p);
            }


            // The registers below need the premises IDs, which exist only after this save.
            ctx.SaveChanges();

            //sada blagajne
            foreach (PProstor pp in ctx.PProstor)
            {
                // Four registers per premises, so 4 Pods with 4 premises each give 64 registers.
                for (int i = 0; i <= 3; i++)
                {
                    FISBRTIP b = FISBRTIP.Automatski;
                    FISRACSLA s = FISRACSLA.SaljuSeSviRacuni;

                    // For i from 0 to 3, i % 4 equals i. Register 0 gets Automatski with
                    // NemaFiskalizacije, 1 gets Rucni with SaljuSeSviRacuni, 2 gets Rucni with
                    // SaljuSeSamoGotvinskiRacuni, and 3 gets Automatski with SaljuSeSviRacuni.
                    switch (i % 4)
                    {
                        //0 =>   >   Ne salju se u fiskalnu u blagajni s oznakom [1] itd.
                        case 0:
                            b = FISBRTIP.Automatski;
                            s = FISRACSLA.NemaFiskalizacije;
                            break;
                        case 1:
                            b = FISBRTIP.Rucni;
                            s = FISRACSLA.SaljuSeSviRacuni;
                            break;
                        case 2:
                            b = FISBRTIP.Rucni;
                            s = FISRACSLA.SaljuSeSamoGotvinskiRacuni;
                            break;
                        case 3:
                            b = FISBRTIP.Automatski;
                            s = FISRACSLA.SaljuSeSviRacuni;
                            break;
                    }

                    // The G format prints the enum names, so register 2 is described as 'Bla.2 -
                    // Rucni - SaljuSeSamoGotvinskiRacuni'.
                    string opis = string.Format("Bla.{0} - {1:G} - {2:G}", i, b, s);

                    ctx.Blagajna.Add(new Blagajna
                    {
                        IDPod = pp.IDPod,
                        IDPProstor = pp.ID,
                        BrojBlagajne = i,
                        Opis = opis,
                        FISBRTIP = (int)b,
                        FISRACSLA = (int)s,
                        SysUser = IDUsrDataLoad,
                        SysTime = DateTime.Now
                    });
                }
            }

            ctx.SaveChanges();
        }

        /// <summary>
        /// Gives a Pod one premises, PP1, with empty address fields and FISNUM 0, and saves it at
        /// once so its ID exists. Register 1 is then only added, so the caller has to call
        /// SaveChanges to store it. SysUser comes from Cfg.Instance.IDUsr.
        /// </summary>
        public static void PodAddPP(FenneLiaEntities ctx, int idPod)
        {
            var pp = new PProstor()
            {
                IDPod = idPod,
                Oznaka = "PP1",
                FISNUM = 0,
                Ulica = "",
                Kbr = "",
                KbrDod = "",
                PTT = "",
                Naselje = "",
                Opcina = "",
                OstaliTipovi = "",
                RadnoVrijeme = "",
                DatumPocetka = Util.NullifyDate(DateTime.Now),
                OznakaZatvaranja = "",
                SpecNamjena = "",
                StatusDatum = DateTime.Now,
                StatusPrijave = 0,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            };

            // This save assigns pp.ID, which the register's IDPProstor needs.
            ctx.PProstor.Add(pp);
            ctx.SaveChanges();

            ctx.Blagajna.Add(new Blagajna
            {
                IDPod = idPod,
                IDPProstor = pp.ID,
                BrojBlagajne = 1,
                Opis = "Blagajna 1",
                FISBRTIP = (int)FISBRTIP.Automatski,
                FISRACSLA = (int)FISRACSLA.SaljuSeSviRacuni,

                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            });
        }



        /// <summary>
        /// Adds four premises for a Pod without saving them. Even i gets FISNUM 1 and a BLA infix
        /// and odd i gets FISNUM 0, so the codes are PPBLA0, PP1, PPBLA2 and PP3, and the house
        /// number is i.
        /// </summary>
        private void PoslProstorInternal( Pod pod)
        {
            for (int i = 0; i <= 3; i++)
            {
                int fNum = 0;
                string postfix = "";
                if ( i % 2 == 0)
                {
                    fNum = 1;
                    postfix = "BLA";
                }

                // The caller, PoslProstor, saves these rows after all Pods are handled.
                ctx.PProstor.Add(new PProstor
                {
                    IDPod = pod.ID,
                    Oznaka = "PP" + postfix + i,
                    FISNUM = fNum,
                    Ulica = "Ulica " + pod.ID + "-" + i,
                    Kbr = (i).ToString(),
                    KbrDod = "",
                    PTT = "10000",
                    Naselje = "Zagreb",
                    Opcina = "Zagreb",
                    OstaliTipovi = "",
                    RadnoVrijeme = "pon-sub 8h-20h",
                    DatumPocetka = Util.NullifyDate(DateTime.Now),
                    OznakaZatvaranja = "",
                    SpecNamjena = "",
                    StatusDatum = DateTime.Now,
                    StatusPrijave = 0,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                }); ;
            }
        }

        #endregion

        #region Pod 
        /// <summary>
        /// Creates one Pod per line of Pod.csv, read as windows-1250 with blank and // lines
        /// skipped. The ID comes from column 0 and the name from column 1; IDPartner starts at 0
        /// and AddCerts later sets it for POD_FenneLia.
        /// </summary>
        public void Pod()
        {
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Pod.csv",c);
            foreach (String s in lines)
            {
                if (s.Trim().Length == 0 || s.Trim().StartsWith("//"))
                {
                    continue;
                }
                // Lines need at least two columns; column 2 is read into val and not used further.
                string[] par = s.Split(new char[] { ';' });
                string val = par[2];

                Pod pod = new Pod()
                {
                    ID = Convert.ToInt32(par[0]),
                    Naziv = par[1].Trim(),
                    IDPartner = 0,
                    OIB = "",
                    DigCertType = -1,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };


                ctx.Pod.Add(pod);
                // Each Pod is saved before its related rows are added.
                ctx.SaveChanges();

                // PodAddOrgKlas only adds its rows; the SaveChanges inside PodAddMail then stores
                // them along with the mail options.
                PodAddOrgKlas(ctx, pod);

                PodAddMail(ctx, pod.ID);

            }

            ctx.SaveChanges();
        }

        
        
        
        /// <summary>
        /// Adds seven mail options for one Pod: CC, From, User, the encrypted password, the host,
        /// port 587, and SSL stored as 'True'. It saves them right away.
        /// </summary>
        private void PodAddMail(FenneLiaEntities ctx, int idPod)
        {
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailCC", MAIL_FENNELIA));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailFrom", MAIL_FENNELIA));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailUser", MAIL_FENNELIA));
            // The password is stored encrypted by StringCipher, as with the users' passwords.
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailPass", StringCipher.Encrypt("MAIL_PASSWORD")));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailHost", "smtp.gmail.com"));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailPort", "587"));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailSSL", true.ToString()));

            ctx.SaveChanges();




        }
        
        
        /// <summary>
        /// Same seven options as PodAddMail, but filled with hint text in the address fields and
        /// host. It is static and takes the context as a parameter, saving on it.
        /// </summary>
        public static void PodAddMailEmpty(FenneLiaEntities ctx, int idPod)
        {
            string txtEmail = "Mail adresa pr. korisnik@mail.example";
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailCC", txtEmail));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailFrom", txtEmail));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailUser", txtEmail));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailPass", StringCipher.Encrypt("nekaLozinka")));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailHost", "Vaš mail server pr. smtp.gmail.com"));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailPort", "587"));
            ctx.OpcPod.Add(GetOpcPod(idPod, "MailSSL", true.ToString()));

            ctx.SaveChanges();
        }



        /// <summary>
        /// Builds an unsaved OpcPod row for the given Pod and option name with the given value,
        /// stamped with SysUser 0 and the current time.
        /// </summary>
        private static OpcPod GetOpcPod(int idPod, string idOpc, string idVal)
        {
            return new OpcPod()
            {
                IDPod = idPod,
                ID = idOpc,
                Val = idVal,
                SysTime = DateTime.Now,
                SysUser = 0
            };
        }

        /// <summary>
        /// Adds, without saving, a Pod's top-level Org (OJ_Default, TIPOJ Poduzece) named after the
        /// Pod cut to 50 and 15 characters. It also adds the Pod's catch-all goods Klas, with Sifra
        /// GroupNoSifra and Prom.InitialLoadNoChange. SysUser comes from Cfg.Instance.IDUsr.
        /// </summary>
        public static void PodAddOrgKlas(FenneLiaEntities ctx, Pod pod)
        {
            string podNaziv = pod.Naziv.TrimToLen(50);

            ctx.Org.Add(new Org
            {
                IDPod = pod.ID,
                OJ = OJ_Default,
                Naziv = podNaziv,
                NazivKratki = podNaziv.TrimToLen(15),
                Adresa = "",
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr,
                TIPOJ = (int)Enums.TIPOJ.Poduzece
            });

            // This is the goods class that GetNepoznataKlas later finds for the Pod.
            ctx.Klas.Add(new Klas
            {
                IDPod = pod.ID,
                KLSTIP = (int)KLSTIP.Roba,
                Sifra = GroupNoSifra.ToString(),
                Naziv = "Ostala roba",
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr,
                PROM = (int)Prom.InitialLoadNoChange
            });
        }
        #endregion


        #region Certs 

        /// <summary>
        /// Replaces the shared context and stores the demo PKCS#12 file's bytes, its encrypted
        /// password and DigCertType 0 on the Pod. It also links the Pod to the given partner.
        /// </summary>
        private void AddCerts( int idPod, int idPartner)
        {
            ctx = new FenneLiaEntities();

            Pod pod = ctx.Pod.Find(idPod);

            string pass = "CERT_PASSWORD";
            byte[] cert = File.ReadAllBytes(DataPath + @"DemoFennevex2021.p12");
            // Building an X509Certificate2 first means a file that cannot be opened with this
            // password throws here, before anything is changed or saved.
            var cer = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert, pass);
            // The raw file bytes are stored, not the parsed certificate object.
            pod.DigCert = cert;
            pod.DigCertPass = StringCipher.Encrypt( pass);
            pod.DigCertType = 0;
            pod.IDPartner = idPartner;
            ctx.SaveChanges();
        }

        #endregion Cert

        #region Poste

        /// <summary>
        /// Loads post offices and settlements from one windows-1250 file whose lines hold the PTT
        /// code in column 1, the office name in column 2 and the settlement in column 3, all under
        /// the HR country. There is no header or blank-line skipping, so every line needs four
        /// columns.
        /// </summary>
        public void Poste()
        {
            ctx = new FenneLiaEntities();
            ctx.Configuration.AutoDetectChangesEnabled = false;

            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Poste_i_naselja.csv",c);

            // The HR country must exist already; otherwise drzHR is null and drzHR.ID throws.
            Drz drzHR = ctx.Drz.Where(x => x.Kod2 == "HR").FirstOrDefault();

            //Utabaci kref i grad potarance
            HashSet<string> pttBag = new HashSet<string>();
            Dictionary<string, Posta> pttDic = new Dictionary<string, Posta>();
            Posta p = null;
            


            // First pass: one Posta per distinct code, taken from the first line that has it. The
            // save after the loop gives each one an ID.
            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                //za duplikate sif. prve zapiši poštu, pa naselje
                if (!pttBag.Contains(par[1]))
                {
                    pttBag.Add(par[1]);
                    // pttDic keeps the Posta object itself, so its ID can be read after the save.
                    p = new Posta()
                    {
                        Naziv = par[2].Trim(),
                        PTT = par[1].Trim(),
                        IDDrz = drzHR.ID,
                        PROM = (int)Prom.InitialLoadNoChange,
                        SysTime = DateTime.Now,
                        SysUser = IDUsrDataLoad
                    };

                    ctx.Posta.Add(p);

                    if ( !pttDic.ContainsKey(p.PTT) )
                    {
                        pttDic.Add(p.PTT, p);
                    }
                }


            }
            ctx.SaveChanges();

            int cnt = 0;
            // Second pass: one Naselje for every line, including the line that created the Posta,
            // linked to its Posta through the trimmed code.
            foreach (String s in lines)
            {
                cnt++;

                string[] par = s.Split(new char[] { ';' });
                
                Naselje n = new Naselje()
                {
                    IDPosta = pttDic[par[1].Trim()].ID,
                    Naziv = par[3].Trim(),
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad

                };

                // Every hundredth line triggers a save of the settlements added so far, and the
                // final save after the loop writes the rest.
                if (cnt % 100 == 0)
                {
                    ctx.SaveChanges();
                }

                ctx.Naselje.Add(n);
               
            }


            ctx.SaveChanges();
        }

        #endregion Poste

        #region Banke



        /// <summary>
        /// Adds one bank per line of Banka.csv, with name, VBDI and SWIFT, all under HR. No header
        /// or blank lines are skipped, so every line needs three columns.
        /// </summary>
        public void Banke()
        {
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Banka.csv" , c);

            Drz drzHR = ctx.Drz.Where(x => x.Kod2 == "HR").FirstOrDefault();

            foreach (String s in lines)
            {
                // The columns are trimmed, and PROM is fixed at Prom.InitialLoadNoChange.
                string[] par = s.Split(new char[] { ';' });
                Banka b = new Banka()
                {

                    Naziv = par[0].Trim(),
                    IDDrz = drzHR.ID,
                    VBDI = par[1].Trim(),
                    SWIFT = par[2].Trim(),
                    PROM = (int)Prom.InitialLoadNoChange,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };


                ctx.Banka.Add(b);
            }


            ctx.SaveChanges();
        }
        #endregion Banke

        #region Valute 


        /// <summary>
        /// Loads currencies from Val.csv, whose lines give the English name, the code and the
        /// numeric code. It adds them to the shared context and saves once at the end.
        /// </summary>
        public void Val()
        {
            // ValHR fills valHR first, so the Croatian names are ready for the lookup further
            // down.
            ValHR();
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Val.csv",c);

            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                // par[3] is forced to an empty string, so Naziv starts as the English name from
                // column 0.
                Array.Resize(ref par, 4);
                par[3] = "";
                Val v = new Val()
                {
                    Naziv = par[3].Trim().Length == 0 ? par[0].Trim() : par[3].Trim(),
                    NazivEng = par[0].Trim(),
                    Kod = par[1],
                    KodNum = Convert.ToInt32(par[2]),
                    PROM = (int)Prom.InitialLoadNoChange,
                    VALPRIKAZ = 1,
                    SortOrder = 100,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };


                // Listed currencies get SortOrder 10 and VALPRIKAZ 0, and all others keep 100 and
                // 1; for example, EUR gets 10 here and then 1 in the switch.
                List<String> l = new List<string>() { "HRK", "AUD", "CAD", "CZK", "DKK", "HUF", "JPY", "NOK", "SEK", "CHF", "GBP", "USD", "EUR", "PLN" };
                if (l.Contains(v.Kod))
                {
                    v.SortOrder = 10;
                    v.VALPRIKAZ= 0;
                }

                // HRK, EUR and CHF take sort positions 0, 1 and 2, ahead of the other listed
                // currencies at 10.
                switch (v.Kod)
                {
                    case "HRK":
                        v.SortOrder = 0;
                        break;
                    case "EUR":
                        v.SortOrder = 1;
                        break;
                    case "CHF":
                        v.SortOrder = 2;
                        break;
                    default:
                        break;
                }

                // A Croatian name found for the code replaces the English Naziv, while NazivEng
                // keeps the English one.
                if (valHR.ContainsKey(v.Kod))
                {
                    v.Naziv = valHR[v.Kod];
                }

                ctx.Val.Add(v);

            }


            ctx.SaveChanges();
        }
        #endregion Valute

        #region Drzave
        /// <summary>
        /// Builds Croatian country names keyed by the code in column 1. The name comes from column
        /// 2, lowered and then title-cased with the current culture, so NJEMAČKA becomes Njemačka;
        /// for a duplicate code, the first line's name is kept.
        /// </summary>
        public void DrzHR()
        {
            drzHR.Clear();
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Drz_HR.csv", c);
            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                // ToTitleCase leaves words that are entirely upper case unchanged, so the text is
                // lowered first.
                string nazivDrzHR = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(par[2].Trim().ToLower());
                string kod = par[1].Trim();
                if ( !drzHR.ContainsKey(kod))
                {
                    drzHR.Add(kod, nazivDrzHR);
                }
            }
        }

        /// <summary>
        /// Builds pairs of currency code and Croatian name from a comma-separated file, with the
        /// name in column 0 and the code in column 1; for a duplicate code, the first line is kept.
        /// </summary>
        public void ValHR()
        {
            valHR.Clear();
            var c = System.Text.Encoding.GetEncoding("windows-1250");
            string[] lines = File.ReadAllLines(DataPath + @"Val_HR.csv" , c);
            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ',' });
                string th = par[0].Trim();
                string abb= par[1].Trim();

                if (!valHR.ContainsKey(abb))
                {
                    valHR.Add(abb, th);
                }

            }
        }

        /// <summary>
        /// Loads countries from Drz.csv with the default encoding and no header skip. Each line
        /// gives the name and the two-letter, three-letter and numeric codes. Croatian names from
        /// drzHR replace Naziv, while NazivEng keeps the file's name, and DrzVal then links
        /// currencies.
        /// </summary>
        public void Drz()
        {
            // DrzHR fills drzHR first, so the name replacement below can find the Croatian names.
            DrzHR();
            String[] lines2 = File.ReadAllLines(DataPath + @"Drz.csv");
            foreach (String s in lines2)
            {
                string[] par = s.Split(new char[] { ';' });

                //Nekih država nemva brojevne šidfe = preskoči
                if (par[3].Length == 0)
                {
                    continue;
                }

                Drz d = new Drz()
                {
                    Naziv = par[0].Trim(),
                    NazivEng = par[0].Trim(),
                    Kod2 = par[1],
                    Kod3 = par[2],
                    KodNum = Convert.ToInt32(par[3]),

                    IDVal = null,
                    DRZKLAS = 0, //ostale drzave
                    PROM = (int)Prom.InitialLoadNoChange,
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad
                };

                // An optional fifth column reading EU, in any letter case, sets DRZKLAS to 10;
                // every other country stays at 0.
                if (par.Length == 5)
                {
                    if (par[4].ToUpper().Trim() == "EU")
                    {
                        d.DRZKLAS = 10;
                    }
                }

                if (drzHR.ContainsKey(d.Kod2) == true)
                {
                    d.Naziv = drzHR[d.Kod2];
                }

                ctx.Drz.Add(d);

            }
            ctx.SaveChanges();

            // DrzVal runs after this save because it looks up the countries just inserted.
            DrzVal();
        }
        #endregion DRzave

        #region Org ---------------------

        /// <summary>
        /// Adds the child org units for every Pod through OrgInternal. It needs the default Org
        /// that Pod created for each Pod through PodAddOrgKlas.
        /// </summary>
        public void Org()
        {
            foreach (Pod p in ctx.Pod.ToList())
            {
                OrgInternal(p);
            }

            ctx.SaveChanges();
        }


        #endregion

        #region Klas -------------------

        /// <summary>
        /// Loads the partner classes once under GroupPartnerIDPod, and the goods classes once per
        /// Pod.
        /// </summary>
        public void Klas()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            // Klas-Partn
            string[] lines = File.ReadAllLines(DataPath + @"KlasPartner.csv");
            // ToList gives KlasInternal a new list each time, so the catch-all line it appends
            // does not pile up from one call to the next.
            KlasInternal(GroupPartnerIDPod, KLSTIP.Partneri, lines.ToList(), ctx);

            //Klas-Roba
            lines = File.ReadAllLines(DataPath + @"KlasRoba.csv");
            // ToList loads the Pods first, so they are all known before the inserts start.
            foreach (Pod pod in ctx.Pod.ToList())
            {
                KlasInternal(pod.ID, KLSTIP.Roba, lines.ToList(), ctx);
            }


            ctx.SaveChanges();
        }


        /// <summary>
        /// Inserts class rows with parameterised SQL on its own open SqlConnection instead of
        /// through the context, one INSERT for each non-blank 'code;name' line. The catch-all code
        /// gets Prom.InitialLoadNoChange and all others Prom.AllowedChange.
        /// </summary>
        public void KlasInternal(int idPod, KLSTIP klas, List<String> lines, FenneLiaEntities ctx)
        {
            using (SqlConnection c = new SqlConnection(ctx.Database.Connection.ConnectionString))
            {
                c.Open();
                // With IDENTITY_INSERT off, the database generates the ID for each insert.
                SqlCommand cmd = new SqlCommand("SET IDENTITY_INSERT [Klas] OFF", c);
                cmd.ExecuteNonQuery();

                Klas k = null;

                // The catch-all row is appended to the list the caller passed in, so that list
                // changes.
                lines.Add(String.Format("{0};{1}", GroupNoSifra, "Negrupirano"));

                foreach (String l in lines)
                {
                    if (l.Trim().Length == 0)
                    {
                        continue;
                    }

                    string[] par = l.Split(new char[] { ';' });

                    string sifra = par[0];
                    string naziv = par[1];
                    // The Klas object only collects the values for the parameters below; it is
                    // never added to the context.
                    k = new Klas()
                    {
                        IDPod = idPod, 
                        Sifra = sifra.ToString(),
                        KLSTIP = (int)klas, 
                        Naziv = naziv,
                        SortOrder = 100, 
                        PROM = sifra.ToString() == GroupNoSifra ? (int)Prom.InitialLoadNoChange : (int)Prom.AllowedChange ,
                        SysTime = DateTime.Now, SysUser = IDUsrDataLoad
                    };


                    // A new command per row binds the eight parameters expected by SQL_KlasInsert.
                    SqlCommand insert = new SqlCommand(SQL_KlasInsert(), c);

                    insert.Parameters.AddWithValue("@IDPod", k.IDPod);
                    insert.Parameters.AddWithValue("@KLSTIP", k.KLSTIP);
                    insert.Parameters.AddWithValue("@Sifra", k.Sifra);
                    insert.Parameters.AddWithValue("@Naziv", k.Naziv);
                    insert.Parameters.AddWithValue("@SortOrder", k.SortOrder);
                    insert.Parameters.AddWithValue("@PROM", k.PROM);
                    insert.Parameters.AddWithValue("@SysUser", k.SysUser);
                    insert.Parameters.AddWithValue("@SysTime", k.SysTime);

                    insert.ExecuteNonQuery();
                }
            }
            ctx.SaveChanges();
        }


        /// <summary>
        /// Adds two child units under the Pod's OJ_Default org: OJ 10 with TIPOJ MjestoTroska and
        /// OJ 20 with TIPOJ Poslovnica. It saves them, then lets ImportSkl set up storage for the
        /// Pod on the same context.
        /// </summary>
        public void OrgInternal(Pod p)
        {
            // When the default org is missing, org1 is null and org1.ID throws in the initializer
            // below.
            Org org1 = ctx.Org.Where(x => x.IDPod == p.ID && x.OJ == OJ_Default).FirstOrDefault();

            Org org2 = new Org()
            {
                OJ = 10,
                IDOrgNadredjen = org1.ID,
                IDPod = p.ID,
                Naziv = "Org. " + p.Naziv,
                TIPOJ = (int)Enums.TIPOJ.MjestoTroska,
                NazivKratki = "Org 1",
                Adresa = "Nepoznata",
                SysTime = DateTime.Now,
                SysUser = IDUsrDataLoad
            };

            Org org3 = new Org()
            {
                OJ = 20,
                IDOrgNadredjen = org1.ID,
                IDPod = p.ID,
                Naziv = "Poslovnica 1 " + p.Naziv,
                TIPOJ = (int)Enums.TIPOJ.Poslovnica,
                NazivKratki = "Poslovnica 1",
                Adresa = "Nepoznata",
                SysTime = DateTime.Now,
                SysUser = IDUsrDataLoad
            };


            ctx.Org.AddRange(new List<Org>() { org2, org3 });
            ctx.SaveChanges();



            //PodInit - init Skladišta, lokacija...
            ImportSkl skl = new ImportSkl();
            // ImportSkl runs after the save, so the new units already have IDs.
            skl.LoadSkl(p.ID, ctx);
        }


        /// <summary>
        /// Returns the ID of the HR country; it throws when that country is missing.
        /// </summary>
        public int GetDrzava(FenneLiaEntities ctx)
        {
            return ctx.Drz.Where(x => x.Kod2 == "HR").FirstOrDefault().ID;
        }

        /// <summary>
        /// Returns the ID of the catch-all partner class, with Sifra GroupNoSifra under
        /// GroupPartnerIDPod; it throws when that class is missing.
        /// </summary>
        public int GetPartnerKlas(FenneLiaEntities ctx)
        {
            return ctx.Klas.Where(x => x.IDPod == GroupPartnerIDPod && x.KLSTIP == (int)KLSTIP.Partneri && x.Sifra == GroupNoSifra).FirstOrDefault().ID;
        }


        /// <summary>
        /// Replaces the shared context and adds the two default partners, which also links the demo
        /// certificate to POD_FenneLia. It then loads the test partners from file, and
        /// PartnerInternal_FromFile does so on its own context.
        /// </summary>
        public void Partner()
        {
            ctx = new FenneLiaEntities();
            AddDefaultPartners(ctx);

            int idDrz = GetDrzava(ctx);
            int idKlas = GetPartnerKlas(ctx);

            PartnerInternal_FromFile(DataPath + @"Partner_FenneLiaTest.csv", null);

            ctx.SaveChanges();
        }

        /// <summary>
        /// Adds the unknown partner with SIFF "0", which GetNepoznatiPartner finds later, and the
        /// company partner B200 marked IsMax, with address, contact, IBAN, email and URL. After
        /// saving, AddCerts links the company partner's ID to POD_FenneLia.
        /// </summary>
        private void AddDefaultPartners(FenneLiaEntities ctx)
        {
            int idDrz = GetDrzava(ctx);
            int idKlas = GetPartnerKlas(ctx);

            Partner p = new Partner { Naziv = "Nepoznati partner", SIFF = "0" };
            // ArrangePartner fills both partners with the catch-all class, the HR country and
            // empty address fields.
            Partner p1 = new Partner { Naziv = "FenneLia d.o.o.", SIFF = "B200", IsMax = true };

            ctx.Partner.Add(ArrangePartner(p,idKlas,idDrz));
            ctx.Partner.Add(ArrangePartner(p1, idKlas, idDrz));


            // These values are set after ArrangePartner because that method resets address, OIB,
            // Email and URL to empty strings.
            p1.OIB = OIB_Fennevex;
            p1.Mjesto = "Zagreb";
            p1.Ulica = "Ulica 1";
            p1.PTT = "10 020";
            p1.PTTNaziv = "Zagreb";
            // The contact and IBAN rows are added through the partner's collections, so the same
            // SaveChanges inserts them linked to it.
            p1.PartnerKontakt.Add(new PartnerKontakt() { Tel = "01/555-0100", Mob = "", Naslov = "", Napomena = "", Mail = "", Kontakt = "", Fax = "", SysTime = DateTime.Now, SysUser = IDUsrDataLoad });

            p1.PartnerIBAN.Add(new PartnerIBAN() { IBAN = "HR0000000000000000000", Prioritet = 1, SysTime = DateTime.Now, SysUser = IDUsrDataLoad });

            p1.Email = MAIL_FENNELIA;
            p1.URL = "http://www.company.example";
            p1.TIPPDV = 1;

            // This save assigns p1.ID, which AddCerts then writes to the Pod.
            ctx.SaveChanges();

            AddCerts(POD_FenneLia, p1.ID);

        }

        /// <summary>
        /// Fills in what every partner needs: a short name from the first 20 characters of Naziv,
        /// the given class and country, empty address and contact text, IAKT 1, and the load user
        /// with the current time. It overwrites anything set on those fields beforehand and returns
        /// the same object.
        /// </summary>
        public Partner ArrangePartner(Partner p1, int idKlas, int idDrz)
        {
            // The short name is taken from Naziv, so Naziv must already be set.
            p1.NazivKratki = p1.Naziv.TrimToLen(20);
            p1.IDKlas = idKlas;
            p1.Ulica = "";
            p1.Mjesto = "";
            p1.PTT = "";
            p1.PTTNaziv = "";
            p1.OIB = "";
            p1.Napomena = "";
            p1.Email = "";
            p1.URL = "";
            p1.IDDrz = idDrz;

            p1.IAKT = 1;
            p1.SysTime = DateTime.Now;
            p1.SysUser = IDUsrDataLoad;

            return p1;
        }




        /// <summary>
        /// Adds partners from Partner.csv, with SIFF in column 0 and the name in column 1.
        /// </summary>
        public void PartnerInternal( int idKlas, int idDrz)
        {
            string[] lines = File.ReadAllLines(DataPath + @"Partner.csv");

            int i = 0;

            foreach (String s in lines)
            {

                string[] fields = s.Split(new char[] { ';' });

                Partner p1 = new Partner()
                {
                    Naziv = fields[1].Trim(),
                    SIFF = fields[0].Trim(),
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr
                };

                // ArrangePartner replaces the SysUser set above with IDUsrDataLoad.
                ctx.Partner.Add(ArrangePartner(p1, idKlas,idDrz));

                i++;
                // Every 100 partners, the context is saved, disposed and replaced with a new one
                // with change detection off, so fewer entities stay tracked; the save after the
                // loop writes the rest.
                if (i % 100 == 0)
                {
                    ctx.SaveChanges();
                    ctx.Dispose();
                    ctx = new FenneLiaEntities();
                    ctx.Configuration.AutoDetectChangesEnabled = false;
                }

            }
            ctx.SaveChanges();
        }
        #endregion

        #region Roba
        /// <summary>
        /// Imports goods for one Pod from a windows-1250 file of semicolon lines: currency, VKL,
        /// IDENT, name, unit name, price, tax rate, discount percent, price date, EAN and class
        /// code. Each new item is saved at once to get its ID and then gets a price in the Pod's
        /// basic catalog for its currency. If the file is missing, only a message is shown.
        /// </summary>
        public void RobaFromFile(string fileName, LoadInfo info, int idPod)
        {
            //Utvrdi da fali file
            if (File.Exists(fileName) == false)
            {
                MessageBox.Show("Fali " + fileName);
                return;
            }

            // With no LoadInfo given, results are collected in a new one that the caller never
            // sees.
            if (info == null)
            {
                info = new LoadInfo(null);
            }

            FenneLiaEntities ctx = new FenneLiaEntities();
            String[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));

            // This clears the shared roba list that CollectRoba fills.
            roba.Clear(); //novi POD


            
            // Goods without a known class code fall back to the Pod's catch-all class, so the Pod
            // must already have that class.
            int nepIDKlas= GetNepoznataKlas(idPod);


            FenneLiaVal val = new FenneLiaVal(ctx);
            foreach (String s in lines)
            {

                if (s.Trim().StartsWith("//"))
                {
                    continue;
                }


                if (s.Trim().Length == 0)
                {
                    continue;
                }

                String[] par = s.Split(new Char[] { ';' });
                // Resizing to 11 makes short lines safe to index: missing columns come back as
                // null, and the loop below turns them into "".
                Array.Resize(ref par, 11);

                if (par[0] == null || par[0].Trim().Length == 0)
                {
                    continue;
                }

                // Each column is trimmed and has its double quotes removed, and a value that is
                // only a tab becomes empty.
                for (int j = 0; j < par.Length; j++)
                {
                    if ( par[j] == null)
                    {
                        par[j] = "";
                    }
                    par[j] = par[j].Trim().Replace("\"","");
                    if (par[j].Trim() == "\t")
                    {
                        par[j] = "";
                    }

                }


                // Column 0 is a currency code. GetKat creates and saves the Pod's basic catalog
                // for it when none exists yet.
                Kat kat = GetKat(ctx, par[0],idPod);
                VKL vkl = (VKL)Convert.ToInt32(par[1]);
                string jmn = par[4].ToLower().Trim();

                // The unit name is matched in lower case against the JM code list, and an unknown
                // unit stops the whole import with an exception.
                Ozv jm = ctx.Ozv.Where(x => x.OZN == "JM" && x.Naziv.ToLower().Trim() == jmn).FirstOrDefault();


                //Link na JM ne postoji
                if (jm == null)
                {
                    throw new Exception("Nepoznati JM " +  par[4]);
                }

                string ean = par[9] == null ? "" : par[9];

                // A non-empty EAN must pass FenneLiaVal.IsEanGtin, or the import stops with the
                // validator's error message.
                if (ean != "")
                {
                    ModelResult vr = val.IsEanGtin(new ValParamObject() {Val=ean });

                    if ( vr.IsValid == false )
                    {
                        throw new Exception(vr.Error);
                    }
                }


                string sifraGrupe = par[10] == null ? "" : par[10];

                Klas grupa = null;

                // A class code that matches no goods class of this Pod leaves grupa null, and the
                // catch-all class is used instead.
                if (sifraGrupe != "")
                {
                    grupa = ctx.Klas.Where(x => x.Sifra == sifraGrupe && x.KLSTIP == (int)KLSTIP.Roba && x.IDPod == idPod).FirstOrDefault();
                }


                Roba r = new Roba()
                {
                    IDPod = idPod,
                    VKL = (int)vkl,
                    IDENT = par[2],
                    Naziv = par[3].TrimToLen(100),
                    EAN = ean,
                    EAN_PRO = "",
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad,
                    JM = jm.Vri,
                    IDRobaAmb = null,
                    IDRobaPak = null,
                    IDPartner_DOB = null,
                    IDPartner_PRO = null,
                    IDKlas = grupa == null ? nepIDKlas : grupa.ID,
                    IAKT = 1,
                    Opis = ""
                };

                // An IDENT already present in this Pod is recorded in info as an error, and the
                // line is skipped without adding a price.
                if ( ctx.Roba.Where( x=> x.IDENT == r.IDENT && x.IDPod == idPod).Count()>0 )
                {
                    info.AddError(r.IDENT, s);
                    continue;
                }


                // The goods row is saved on its own so that r.ID exists for the price row below,
                // and that save also writes the previous line's price.
                ctx.Roba.Add(r);
                ctx.SaveChanges();

                // The tax defaults to the first rate-0 PoreznaStopa row. A rate in column 6,
                // parsed with the current culture, replaces it and must match an existing row, or
                // reading .ID throws.
                int porezDetNoTax = ctx.PorezDet.Where(x => x.Stopa == 0 && x.PORTIP == (int)PORTIP.PoreznaStopa ).FirstOrDefault().ID; // kao bez poreza
                int porezDetValue = porezDetNoTax;
                // Column 7, when present, is the discount percent, also parsed with the current
                // culture.
                if ( par[6].Trim().Length > 0)
                {
                    decimal stopa = Convert.ToDecimal(par[6]);
                     porezDetValue = ctx.PorezDet.Where(x => x.Stopa == stopa && x.PORTIP == (int)PORTIP.PoreznaStopa).FirstOrDefault().ID; //POrez na dod. vrij.
                }


                decimal rabat = 0;
                if (par[7].Trim().Length > 0)
                {
                    rabat = Convert.ToDecimal(par[7]);
                }

                // The price date defaults to Util.NullifyDate(DateTime.Now). A date in column 8
                // later than that throws, and by then the goods row has already been saved.
                DateTime dtCij = MK.Utility.Util.NullifyDate(DateTime.Now);
                if (par[8].Trim().Length > 0)
                {
                    dtCij = Convert.ToDateTime(par[8]);

                    if ( dtCij > MK.Utility.Util.NullifyDate(DateTime.Now))
                    {
                        throw new Exception("Datum cijene ne može biti veći od danas!");
                    }
                }

                // A line is counted valid once all checks have passed, before its price row is
                // added.
                info.AddValid();

                // The price in column 5 is parsed with the current culture and stored in the
                // catalog matching the line's currency.
                Uvj uvj = new Uvj
                {
                    IDPod = idPod,
                    IDKat = kat.ID,
                    IDRoba = r.ID,
                    IDPorezDet = porezDetValue,
                    Cijena = Convert.ToDecimal(par[5]),
                    Datum = dtCij,
                    RabatPosto = rabat,
                    SysUser = Cfg.Instance.IDUsr,
                    SysTime = DateTime.Now
                };
                ctx.Uvj.Add(uvj);


                
            }

            // The final save writes the last line's price row.
            ctx.SaveChanges();
        }

        /// <summary>
        /// Sets EAN codes on existing goods from a windows-1250 file in which column 0 is the IDENT
        /// and column 2 the EAN. A missing file only shows a message.
        /// </summary>
        public void RobaEANFromFile(string fileName, LoadInfo info, int idPod)
        {
            if (File.Exists(fileName) == false)
            {
                MessageBox.Show("Fali " + fileName);
                return;
            }

            if (info == null)
            {
                info = new LoadInfo(null);
            }

            FenneLiaEntities ctx = new FenneLiaEntities();
            String[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));

            FenneLiaVal val = new FenneLiaVal(ctx);

            foreach (String s in lines)
            {

                if (s.Trim().StartsWith("//"))
                {
                    continue;
                }

                if (s.Trim().Length == 0)
                {
                    continue;
                }

                String[] par = s.Split(new char[] { ';' });
                // Resizing to 3 turns a missing EAN column into null, which becomes an empty EAN
                // below.
                Array.Resize(ref par, 3);

                if (par[0] == null || par[0].Trim().Length == 0)
                {
                    continue;
                }


                string ident = par[0]==null?"":par[0];
                string ean   = par[2]==null?"":par[2];


                if (ean != "")
                {
                    ModelResult vr = val.IsEanGtin(new ValParamObject() { Val = ean });

                    if (vr.IsValid == false)
                    {
                        throw new Exception(vr.Error);
                    }
                }


                // An IDENT unknown in this Pod is recorded in info as skipped, with a message.
                Roba r = ctx.Roba.Where(x => x.IDENT == ident && x.IDPod == idPod).FirstOrDefault();

                if (r == null)
                {
                    info.AddSkiped(s, " Šifra "+ ident + " ne postoji!");
                    continue;
                }


                // An EAN that a goods item of the Pod already carries is recorded as an error; an
                // empty EAN skips validation but also matches any item whose EAN is empty.
                Roba rEan = ctx.Roba.Where(x => x.EAN == ean && x.IDPod == idPod).FirstOrDefault();

                if ( rEan != null)
                {
                    info.AddError(ean, s, " EAN/GTIN " + ean + " već postoji na šifri " + ident + "!");
                    continue;
                }

                // Each accepted EAN is saved immediately, so the duplicate check on the next line
                // already sees it.
                r.EAN = ean;
                ctx.SaveChanges();
                info.AddValid();

            }


        }




        /// <summary>
        /// Imports partners from a windows-1250 file on its own context, following the column
        /// layout noted below. Blank lines, // lines and lines with an empty code are skipped, and
        /// a SIFF already present in Partner is recorded as an error. Each partner is saved on its
        /// own, so a failing row can be reported and detached without stopping the load.
        /// </summary>
        public void PartnerInternal_FromFile(string fileName, LoadInfo info, bool initalLoad = true)
        {
            if (File.Exists(fileName) == false)
            {
                MessageBox.Show("Fali " + fileName);
                return;
            }


            FenneLiaEntities ctx = new FenneLiaEntities();

            // New partners start with the catch-all partner class and the HR country, and the file
            // can override both.
            int idKlas = GetPartnerKlas(ctx);
            int idDrz = ctx.Drz.Where(x => x.Kod2.ToUpper()== "HR").FirstOrDefault().ID;
            // The org unit is the OJ_Default unit of the Pod in Cfg.Instance.IDPod; when it is
            // missing, IDOrg stays 0.
            Org org = ctx.Org.Where(x => x.OJ == OJ_Default && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();

            int idOrg = 0;
            if (org != null)
            {
                idOrg = org.ID;
            }



            String[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));

            if (info == null)
            {
                info = new LoadInfo(null);
            }

            int lineNum = 0;

            foreach (String s in lines)
            {

                if (s.StartsWith("//"))
                {
                    continue;
                }

                if (s.Trim().Length == 0)
                {
                    continue;
                }

                // AddLine counts every line that is neither blank nor a comment, including lines
                // that the empty-code check below then skips.
                info.AddLine();


                String[] par = s.Split(new Char[] { ';' });
                if (par[0].Trim().Length == 0)
                {
                    continue;
                }


                // Resizing to 14 lets short lines be indexed up to the class-code column.
                Array.Resize(ref par, 14);


                Partner p1 = new Partner()
                {
                    Naziv = par[1].Trim().TrimToLen(100),
                    SIFF = par[0].Trim().TrimToLen(20),
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr
                };

                // Since each partner is saved before the next line is read, this database check
                // also catches a code repeated later in the same file.
                if ( ctx.Partner.Where(x=> x.SIFF == p1.SIFF).Count() >0 )
                {
                    //dupli šifra
                    info.AddError( p1.SIFF,s);
                    continue;
                }

                // ArrangePartner runs before the file values are copied, so the columns read below
                // win over its empty defaults.
                ctx.Partner.Add(ArrangePartner(p1, idKlas, idDrz));

                string sifraKlas = par[13].Trim();

                // A class code in column 13 is looked up among the partner classes, and an unknown
                // code keeps the catch-all class.
                if (sifraKlas.Length != 0)
                {
                    Klas k = ctx.Klas.Where(x => x.IDPod == GroupPartnerIDPod && x.KLSTIP == (int)KLSTIP.Partneri && x.Sifra == sifraKlas).FirstOrDefault();

                    if (k != null)
                    {
                        p1.IDKlas = k.ID;
                    }

                }

                //0                    1      2    3        4    5     6      7    8    9   10  11    12 13
                //sifra;naziv [100];naziv 20;sjedište;;PTT;PTT mjesto;oib;iban;drz;tip;pdv;sektor;kodgrupe(10)

                
                if ( par[2].Trim().Length >0 )
                {
                    p1.NazivKratki = par[2].Trim().TrimToLen(20);
                }
                else
                {
                    // Without a short name in the file, one is built from Naziv with title words
                    // removed. For example, 'Ordinacija dentalne medicine dr. med. dent. Alfa'
                    // becomes 'Alfa' once the phrase, 'dr.', 'med.' and 'dent.' are removed and
                    // the result is trimmed.
                    p1.NazivKratki = p1.Naziv.Replace("Ordinacija dentalne medicine", "").Replace("dr.","").Replace("med.", "").Replace("dent.", "").Trim().TrimToLen(20);
                }
                p1.Mjesto = par[3].Trim().TrimToLen(50);
                p1.Ulica = par[4].Trim().TrimToLen(50);
                p1.PTT = par[5].Trim().TrimToLen(10);
                p1.PTTNaziv = par[6].Trim().TrimToLen(50);
                p1.OIB = par[7].Trim().TrimToLen(50);



                string kod2 = par[9].Trim();
                // The country changes only when column 9 equals a country's two-letter code in
                // upper case; otherwise HR stays.
                Drz d = ctx.Drz.Where(x => x.Kod2.ToUpper() == kod2).FirstOrDefault();
                if ( d != null)
                {
                    p1.IDDrz = d.ID;
                }
                



                    // Empty type, VAT-type and sector columns default to PravnaOsoba, Ima_PDV_R1
                    // and IFT_FriUpravniODnosiTrgovackaDrustva; other values are read as integers.
                    p1.TIP = par[10].Trim().Length == 0 ? (int)TIPP.PravnaOsoba : Convert.ToInt32(par[10]);
                    p1.TIPPDV = par[11].Trim().Length == 0 ? (int)TIPPDV.Ima_PDV_R1 : Convert.ToInt32(par[11]);
                    p1.SEKTOR = par[12].Trim().Length == 0 ? (int)SEKTOR.IFT_FriUpravniODnosiTrgovackaDrustva : Convert.ToInt32(par[12]);

                p1.IDOrg = idOrg;
                p1.RACPOR = (int)RACPOR.Oslobodjen_NeRacunaSe;


                // On an initial load, IsMax depends only on whether the file name contains
                // 'fennelia', in any letter case; otherwise it is always false.
                if ( initalLoad)
                {
                    p1.IsMax = fileName.ToLower().Contains("fennelia");
                }
                else
                {
                    p1.IsMax = false;
                }


                // lineNum counts only the partners that reach this point, so the number shown in
                // the error message is that count and not the line in the file.
                lineNum++;


                if (par[8].Trim().Length > 0)
                {
                    // An IBAN in column 8 is cut to 30 characters and added with priority 0.
                    PartnerIBAN partnerIBAN = new PartnerIBAN()
                    {
                        IBAN = par[8].Trim().TrimToLen(30),
                        Prioritet = 0,
                        SysTime = DateTime.Now,
                        SysUser = Cfg.Instance.IDUsr
                    };
                    p1.PartnerIBAN.Add(partnerIBAN);
                }

                // A failing save shows the line count, the exception text and the validation
                // errors.
                try
                {
                    ctx.SaveChanges();
                }
                catch(Exception er)
                {
                    MessageBox.Show("Linija: " + lineNum.ToString() + "\r\n"+ er.ExceptionMessage() + "\r\n" + ctx.GetValidationErrors(), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Detaching the partner and its IBAN rows takes them out of the context, so
                    // the next line's SaveChanges does not try to insert them again.
                    foreach (PartnerIBAN ib in p1.PartnerIBAN.ToList())
                    {
                        ctx.Entry(ib).State = EntityState.Detached;
                    }
                    ctx.Entry(p1).State = EntityState.Detached;
                    info.AddError(p1.SIFF, s);
                    continue;
                }

                info.AddValid();



            }


        }



        /// <summary>
        /// Replaces the shared context and loads goods only for POD_FenneLia and POD_ELBEVIA, each
        /// from its own file; Pods without a branch here get no goods.
        /// </summary>
        public void Roba()
        {
            ctx = new FenneLiaEntities();

            foreach (Pod pod in ctx.Pod.ToList())
            {
                if (pod.ID == POD_FenneLia)
                {
                    // RobaFromFile saves through its own context, and the items it created are
                    // then read back here through ctx.
                    RobaFromFile(DataPath + @"Roba_FenneLiaTest.csv", null, POD_FenneLia);

                    // Item 1000 (TrgovackaRoba) and service items 10 and 11 must all exist in the
                    // test file, or the assignments below throw.
                    Roba rAmb = ctx.Roba.Where(x => x.IDPod == POD_FenneLia && x.VKL == (int)VKL.TrgovackaRoba && x.IDENT == "1000").FirstOrDefault();
                    Roba rPal = ctx.Roba.Where(x => x.IDPod == POD_FenneLia && x.VKL == (int)VKL.Usluge && x.IDENT == "10").FirstOrDefault();
                    Roba rKut = ctx.Roba.Where(x => x.IDPod == POD_FenneLia && x.VKL == (int)VKL.Usluge && x.IDENT == "11").FirstOrDefault();

                    // Item 1000 is pointed at item 10 as IDRobaAmb and item 11 as IDRobaPak.
                    rAmb.IDRobaAmb = rPal.ID;
                    rAmb.IDRobaPak = rKut.ID;

                    // BJTP and TBJTP are set to SerijskiBroj and FenneLia before the single save.
                    rAmb.BJTP = (int)BJTP_VRSTA_JED_POD.SerijskiBroj;
                    rAmb.TBJTP = (int)TBJTP.FenneLia;



                    ctx.SaveChanges();
                    continue;
                }
                if (pod.ID == POD_ELBEVIA)
                {
                    RobaFromFile_ELBEVIA(DataPath + @"ELBEVIA_Roba.csv");
                    continue;
                }
            }
        }

        /// <summary>
        /// Returns the ID of the Pod's org unit with OJ 0; it throws when that unit is missing.
        /// </summary>
        public int GetOrgDefault(int idPod, FenneLiaEntities ctx)
        {
            return ctx.Org.Where(x => x.IDPod== idPod && x.OJ == 0).FirstOrDefault().ID;
        }

        /// <summary>
        /// Returns the Pod's catalog with UVJPOR 1 for the given currency code. If none exists, it
        /// creates and saves one coded 'C001-' plus the currency and named 'Osnovni katalog' plus
        /// the currency, so the caller can use its ID at once.
        /// </summary>
        private Kat GetKat(FenneLiaEntities ctx, string valuta, int idPod)
        {
            int idVal = ctx.Val.Where(x => x.Kod == valuta).FirstOrDefault().ID;

            // Both KatInternal and this method name catalogs by currency, so with CHF and EUR
            // catalogs already loaded, the lookup finds them instead of creating new ones.
            Kat kat = ctx.Kat.Where(x => x.IDPod == idPod && x.UVJPOR == 1 && x.IDVal == idVal).FirstOrDefault();

            // An unknown currency code throws one line earlier, when .ID is read from a null
            // result.
            if (kat == null)
            {
                kat = new Kat()
                {
                    IDPod = idPod,
                    IDKasa = null,
                    IDVal = idVal,
                    KAT1 = "C001-" + valuta,
                    Naziv = "Osnovni katalog " + valuta,
                    Rok = 30,
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr,
                    UVJPOR = (int)UVJPOR.OsnovniKatalog,
                    VrijediDo = new DateTime(2050, 1, 1)
                };
                ctx.Kat.Add(kat);
                ctx.SaveChanges();
                return kat;
            }

            return kat;
        }


        /// <summary>
        /// Adds the POD_ELBEVIA placeholder item with IDENT "0" and then one goods row per file
        /// line, using column 1 as IDENT and column 2 as the name. All rows go into the Pod's
        /// catch-all class on the shared context.
        /// </summary>
        public void RobaFromFile_ELBEVIA(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));
            roba.Clear();

            int nepIDPartner = GetNepoznatiPartner();
            int idKlas = GetNepoznataKlas(POD_ELBEVIA);


            // The placeholder is linked to the unknown partner as both supplier and producer.
            Roba elbeviaUslugaDostave = new Roba()
            {
                IDPod = POD_ELBEVIA,
                IDENT = "0",
                Naziv = "Nepoznata roba ",
                EAN = "",
                EAN_PRO = "",
                SysTime = DateTime.Now,
                VKL = (int)VKL.TrgovackaRoba,
                JM = 1,
                IDPartner_DOB = nepIDPartner,
                IDPartner_PRO = nepIDPartner,
                IDKlas = idKlas,
                IAKT = 1,
                Opis = ""
            };

            ctx.Roba.Add(elbeviaUslugaDostave);
            ctx.SaveChanges();

            // The placeholder points to itself as packaging, which needs the first save to create
            // its ID and a second save to store the link.
            elbeviaUslugaDostave.IDRobaAmb = elbeviaUslugaDostave.ID;
            elbeviaUslugaDostave.IDRobaPak = elbeviaUslugaDostave.ID;
            ctx.SaveChanges();


            GetNepoznataRoba(POD_ELBEVIA);

            // Every line is added, with no header, blank-line or comment skipping, and each gets
            // the same VKL, JM and class.
            foreach (string s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                ctx.Roba.Add(new Roba()
                {
                    IDPod = POD_ELBEVIA,
                    VKL = 60,
                    IDENT = par[1],
                    Naziv = (par[2]),
                    EAN = "",
                    EAN_PRO = "",
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad,
                    JM = 2,
                    IDRobaAmb = null,
                    IDRobaPak = null,
                    IDPartner_DOB = null,
                    IDPartner_PRO = null,
                    IDKlas = idKlas,
                    IAKT = 1,
                    Opis = ""
                });
            }

            ctx.SaveChanges();
        }

        /// <summary>
        /// Returns the ID of the Pod's catch-all goods class; it throws when Pod has not created
        /// it.
        /// </summary>
        private int GetNepoznataKlas(int idPod)
        {
            return ctx.Klas.Where(x => x.IDPod == idPod && x.KLSTIP == (int)KLSTIP.Roba && x.Sifra == GroupNoSifra).FirstOrDefault().ID;
        }


        /// <summary>
        /// Adds three fixed goods to a Pod: placeholder "0" and items "100" and "300". It saves
        /// them to get IDs, points all three at the placeholder for packaging, then adds the list
        /// goods through RobaInternalPerPod.
        /// </summary>
        public void RobaInternal(Pod pod)
        {
            int nepIDPartner = GetNepoznatiPartner();
            Partner pod1 = ctx.Partner.First();
            Partner pod2 = ctx.Partner.OrderBy(x => x.ID).Skip(1).First();

            int idKlas = GetNepoznataKlas(pod.ID);

            Roba rAmb = new Roba()
            {
                IDPod = pod.ID,
                IDENT = "0",
                Naziv = "Nepoznata roba " + pod.Naziv,
                EAN = "",
                EAN_PRO = "",
                SysTime = DateTime.Now,
                VKL = (int)VKL.TrgovackaRoba,
                JM = 1,
                IDPartner_DOB = nepIDPartner,
                IDPartner_PRO = nepIDPartner,
                IDKlas = idKlas,
                IAKT = 1,
                Opis = ""
            };






            Roba Roba1 = new Roba()
            {
                IDPod = pod.ID,
                IDENT = "100",
                Naziv = "Roba 1 " + pod.Naziv,
                EAN = "",
                EAN_PRO = "",
                SysTime = DateTime.Now,
                VKL = (int)VKL.TrgovackaRoba,
                JM = 1,
                IDPartner_DOB = nepIDPartner,
                IDPartner_PRO = nepIDPartner,
                IDKlas = idKlas,
                IAKT = 1,
                Opis = ""
            };

            Roba Roba2 = new Roba()
            {
                IDPod = pod.ID,
                IDENT = "300",
                Naziv = "Roba 2 " + pod.Naziv,
                EAN = "",
                EAN_PRO = "",
                SysTime = DateTime.Now,
                VKL = (int)VKL.TrgovackaRoba,
                JM = 1,
                IDPartner_DOB = nepIDPartner,
                IDPartner_PRO = nepIDPartner,
                IDKlas = idKlas,
                IAKT = 1,
                Opis = ""
            };


            // All three rows are saved together, and the packaging links are set on the tracked
            // objects after the save.
            ctx.Roba.Add(rAmb);
            ctx.Roba.Add(Roba1);
            ctx.Roba.Add(Roba2);



            ctx.SaveChanges();

            // The placeholder refers to itself, so its links can be set only after it has an ID.
            rAmb.IDRobaAmb = rAmb.ID;
            rAmb.IDRobaPak = rAmb.ID;

            Roba1.IDRobaAmb = rAmb.ID;
            Roba1.IDRobaPak = rAmb.ID;
            Roba2.IDRobaAmb = rAmb.ID;
            Roba2.IDRobaPak = rAmb.ID;


            // RobaInternalPerPod adds more rows on the same context and saves at its end.
            RobaInternalPerPod(pod, idKlas);

        }

        /// <summary>
        /// Fills roba from Roba.csv with an integer VKL, an integer IDENT and a trimmed name per
        /// line. There is no header or blank-line skipping, so every line must have three columns
        /// with numbers in the first two.
        /// </summary>
        private void CollectRoba()
        {
            string[] lines = File.ReadAllLines(DataPath + @"Roba.csv");
            roba.Clear();


            foreach (String s in lines)
            {
                string[] par = s.Split(new char[] { ';' });
                // IDENT is held as an int here; RobaInternalPerPod turns it back into text for the
                // database row.
                roba.Add(new MyRoba() { VKL = Convert.ToInt32(par[0]), IDENT = Convert.ToInt32(par[1]), Naziv = (par[2]).Trim() });
            }
        }

        /// <summary>
        /// Returns the ID of the Pod's placeholder goods item with IDENT "0", and throws when it is
        /// missing.
        /// </summary>
        private int GetNepoznataRoba(int idPod)
        {
            return ctx.Roba.Where(x => x.IDENT == "0" && x.IDPod == idPod).FirstOrDefault().ID;
        }
        /// <summary>
        /// Returns the ID of the partner with SIFF "0", added by AddDefaultPartners, and throws
        /// when it is missing.
        /// </summary>
        private int GetNepoznatiPartner()
        {
            return ctx.Partner.Where(x => x.SIFF == "0").FirstOrDefault().ID;
        }


        /// <summary>
        /// Adds goods from roba to a Pod: every Usluge item, the first 100 TrgovackaRoba items with
        /// IDENT of at least 1000, and the first 100 Proizvodi items with IDENT of at least
        /// POD_ELBEVIA's value. Each is linked to the placeholder goods and the unknown partner.
        /// </summary>
        public void RobaInternalPerPod(Pod pod, int idKlas)
        {
            Partner pod1 = ctx.Partner.Where(x => x.SIFF == "0").FirstOrDefault();
            // Skip(1000).First() and Skip(2000).First() throw unless there are more than 1000 and
            // more than 2000 partners respectively.
            Partner pod3 = ctx.Partner.OrderBy(x => x.ID).Skip(1000).First();
            Partner pod4 = ctx.Partner.OrderBy(x => x.ID).Skip(2000).First();

            int IDNepoznataRoba = GetNepoznataRoba(pod.ID);
            int nepIDPartner = GetNepoznatiPartner();



            // l2, l3 and l4 are lazy, so each foreach below runs the filters again over the
            // current contents of roba.
            List<MyRoba> l1 = roba.Where(x => x.VKL == (int)VKL.Usluge).ToList();
            IEnumerable<MyRoba> l2 = roba.Where(x => x.VKL == (int)VKL.TrgovackaRoba && x.IDENT >= 1000).Take(100);
            IEnumerable<MyRoba> l3 = roba.Where(x => x.VKL == (int)VKL.Proizvodi && x.IDENT >= ImportData.POD_ELBEVIA).Take(100);
            IEnumerable<MyRoba> l4 = l2.Union(l3).Union(l1);

            foreach (MyRoba r in l4)
            {
                // IDENTNew is the integer IDENT turned back into text, so 1000 is stored as
                // "1000".
                r.IDENTNew = r.IDENT.ToString().Trim();
                // The name gets the Pod name's first letter and a hyphen in front, changing the
                // shared MyRoba object in roba itself.
                r.Naziv = pod.Naziv.Substring(0, 1) + "-" + r.Naziv;
            }




            // Each selected item becomes a new Roba in the Pod with JM 1, and the single save at
            // the end writes them all.
            foreach (MyRoba r in l4)
            {
                ctx.Roba.Add(new Roba()
                {
                    IDPod = pod.ID,
                    VKL = (int)r.VKL,
                    IDENT = r.IDENTNew.ToString(),
                    Naziv = (r.Naziv),
                    EAN = "",
                    EAN_PRO = "",
                    SysTime = DateTime.Now,
                    SysUser = IDUsrDataLoad,
                    JM = 1,
                    IDRobaAmb = IDNepoznataRoba,
                    IDRobaPak = IDNepoznataRoba,
                    IDPartner_DOB = nepIDPartner,
                    IDPartner_PRO = nepIDPartner,
                    IDKlas = idKlas,
                    IAKT = 1,
                    Opis = ""
                });

            }

            ctx.SaveChanges();
        }


        #endregion

        #region DeleteReSeed

        public void DelAndReseed(String table)
        {
        }


        #endregion

        #region SQL
        /// <summary>
        /// Parameterised INSERT for Klas. The ID column is left out of the SQL so the identity
        /// supplies it, and KlasInternal binds the other eight columns to their parameters.
        /// </summary>
        private string SQL_KlasInsert()
        {
            String sql = @"

INSERT INTO [Klas]
           (--[ID]
           [IDPod]
           ,[KLSTIP]
           ,[Sifra]
           ,[Naziv]
           ,[SortOrder]
           ,[PROM]
           ,[SysUser]
           ,[SysTime])
     VALUES
           (
            --@ID
           @IDPod
           ,@KLSTIP
           ,@Sifra
           ,@Naziv
           ,@SortOrder
           ,@PROM
           ,@SysUser
           ,@SysTime)
        ";

            return sql;
        }


        #endregion
    }
}
