/*
 * Static helpers that decide where the program keeps its files, remember per-user values, and
 * create missing company options. Per-user data goes under ApplicationData\FenneLia, graphics come
 * from a Graphics folder beside the executable, and documents go to an output directory. The
 * output directory is taken from the DefaultOutputDir option and falls back to Documents\FenneLia;
 * several subdirectories are built from it. Most option lookups open a new FenneLiaEntities
 * context. CreateDefaultDirIfDoesNotExists and SetDefaultOpcPod instead save through the caller's
 * context. AppVal rows are keyed by the company and user in Cfg.Instance together with a key, and
 * objects can also be saved to and loaded from XML files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenneLia;
using FenneLia.Model;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace CALNELIA.Utility
{
    /// <summary>
    /// Direktoriji programa, pohrana korisničkih vrijednosti i zadane opcije poduzeća.
    /// </summary>
    public abstract class AppSpecific
    {
        /// <summary>
        /// Each name is used as a subdirectory name, so DocPics maps to
        /// ApplicationData\FenneLia\DocPics\.
        /// </summary>
        public enum AppDataDir
        {
            DocPics
        }

        #region Direktoriji

        /// <summary>
        /// Korisnički podatkovni direktorij programa (ApplicationData\FenneLia\sub\), kreira se ako ne postoji.
        /// </summary>
        public static string AppDataRoot(string sub)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FenneLia", sub);
            // CreateDirectory does nothing when the directory already exists, so this is safe to
            // call every time.
            Directory.CreateDirectory(dir);
            // The trailing separator lets callers append a file name directly, as DevEx.LayoutFile
            // does.
            return dir + Path.DirectorySeparatorChar;
        }

        public static string AppDataRoot(AppDataDir dir)
        {
            return AppDataRoot(dir.ToString());
        }

        /// <summary>
        /// Grafika programa: direktorij Graphics pokraj izvršne datoteke.
        /// </summary>
        public static string GraphicsDir(string sub)
        {
            // Backslashes in sub become the platform separator, so "Icons\Small" resolves to
            // nested folders. This method does not create the directory.
            return Path.Combine(Application.StartupPath, "Graphics", sub.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Izlazni direktorij: opcija DefaultOutputDir ako direktorij postoji, inače Dokumenti\FenneLia.
        /// </summary>
        public static string DefaultOutputDir()
        {
            Opc opc = new FenneLiaEntities().Opc.Find("DefaultOutputDir");
            // The option counts only when it is non-empty and the directory already exists;
            // otherwise the Documents fallback is used and created.
            if (opc != null && opc.Val.Trim().Length > 0 && Directory.Exists(opc.Val))
                return opc.Val;
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "FenneLia");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string DefaultIzvodiLoadDir()
        {
            // This path and the archive and ePorezna paths below are only built, not created.
            // CreateDefaultDirIfDoesNotExists creates them when it assigns them to an option.
            return Path.Combine(DefaultOutputDir(), "Izvodi");
        }

        public static string DefaultIzvodaArchiveDir()
        {
            return Path.Combine(DefaultOutputDir(), "Izvodi", "Arhiva");
        }

        public static string Default_PD_EPoreznaDir()
        {
            return Path.Combine(DefaultOutputDir(), "ePorezna");
        }

        public static string DefaultErac()
        {
            // Unlike its sibling paths, the eRacun directory is created on every call.
            string dir = Path.Combine(DefaultOutputDir(), "eRacun");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Direktorij iz opcije (zadani izlazni ako opcija nije postavljena), kreira se ako ne postoji.
        /// </summary>
        public static string CreateDir(string opcKey)
        {
            Opc opc = new FenneLiaEntities().Opc.Find(opcKey);
            // Unlike DefaultOutputDir, a non-empty option value is used even if its directory is
            // missing, and that directory is then created.
            string dir = opc != null && opc.Val.Trim().Length > 0 ? opc.Val : DefaultOutputDir();
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Ako direktorij iz opcije ne postoji, opcija dobiva zadani direktorij koji se kreira.
        /// Opcija se sprema sa zapisom pozivatelja (ctx).
        /// </summary>
        public static void CreateDefaultDirIfDoesNotExists(string opcKey, FenneLiaEntities ctx)
        {
            Opc opc = ctx.Opc.Find(opcKey);
            // Nothing changes when the option already points to an existing directory. An empty or
            // missing path gets a default.
            if (opc.Val.Trim().Length > 0 && Directory.Exists(opc.Val))
                return;

            // The key selects the default location. Any key not listed here gets the output
            // directory itself.
            switch (opcKey)
            {
                case "SK_IzvodLoadDir":
                    opc.Val = DefaultIzvodiLoadDir();
                    break;
                case "SK_IzvodArchiveDir":
                    opc.Val = DefaultIzvodaArchiveDir();
                    break;
                case "PD_EPoreznaDir":
                    opc.Val = Default_PD_EPoreznaDir();
                    break;
                case "PR_RobaMultimedia":
                    opc.Val = Path.Combine(DefaultOutputDir(), "Multimedia");
                    break;
                default:
                    opc.Val = DefaultOutputDir();
                    break;
            }
            // The directory is created before saving, so the stored option points to a directory
            // that exists.
            Directory.CreateDirectory(opc.Val);
            // SaveChanges on the caller's context also saves any other changes pending in it.
            ctx.SaveChanges();
            // Cached option entries with this ID get the new value, so the cache matches the saved
            // row.
            Cfg.Instance.Cache.Opc.Where(x => x.ID == opcKey).ToList().ForEach(x => x.Val = opc.Val);
        }

        #endregion

        #region Slike, pomoć

        /// <summary>
        /// Učitava slike iz direktorija; ključ je naziv datoteke bez ekstenzije, malim slovima.
        /// </summary>
        public static void LoadImages(string dir, ImageList il)
        {
            if (!Directory.Exists(dir))
                return;
            // Files are sorted by full path, so images are added in name order.
            foreach (string file in Directory.GetFiles(dir).OrderBy(x => x))
            {
                string ext = Path.GetExtension(file).ToLower();
                // Extensions are lowercased before the check, so ".PNG" is accepted as well.
                if (ext != ".png" && ext != ".gif" && ext != ".bmp" && ext != ".jpg" && ext != ".ico")
                    continue;
                // The image key is the lowercased name without its extension. For example,
                // "Save.PNG" becomes "save".
                il.Images.Add(Path.GetFileNameWithoutExtension(file).ToLower(), Image.FromFile(file));
            }
        }

        /// <summary>
        /// Otvara pomoć za modul: opcija HelpBaseURL + programski kod.
        /// </summary>
        public static void Help(MenuItem module)
        {
            string url = Cfg.Instance.Cache.GetOpc("HelpBaseURL");
            // Trailing slashes are trimmed so exactly one slash separates the parts. For example,
            // "base/" and code "AB" give "base/AB".
            Process.Start(url.TrimEnd('/') + "/" + module.PrgCode);
        }

        #endregion

        #region Spremanje objekata i vrijednosti

        public static void SaveObject(object o, string file)
        {
            // The serializer is built for the object's runtime type, so LoadObject must be given
            // that same type as T.
            var xs = new XmlSerializer(o.GetType());
            using (var sw = new StreamWriter(file))
            {
                xs.Serialize(sw, o);
            }
        }

        public static T LoadObject<T>(string file)
        {
            var xs = new XmlSerializer(typeof(T));
            using (var sr = new StreamReader(file))
            {
                return (T)xs.Deserialize(sr);
            }
        }

        /// <summary>
        /// Zapamćena vrijednost korisnika u poduzeću (tablica AppVal); "" ako ne postoji.
        /// </summary>
        public static object GetAppVal(string key)
        {
            var ctx = new FenneLiaEntities();
            // The row is found by company, user and key; when none exists the result is "" rather
            // than null.
            AppVal av = ctx.AppVal.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.IDUsr == Cfg.Instance.IDUsr && x.Key == key);
            return av == null ? "" : av.Value;
        }

        public static void SetAppVal(string key, object val)
        {
            var ctx = new FenneLiaEntities();
            AppVal av = ctx.AppVal.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.IDUsr == Cfg.Instance.IDUsr && x.Key == key);
            if (av == null)
            {
                // A missing row is created for the current company and user.
                av = new AppVal { IDPod = Cfg.Instance.IDPod, IDUsr = Cfg.Instance.IDUsr, Key = key };
                ctx.AppVal.Add(av);
            }
            // A null value is stored as ""; any other value is stored as its ToString text.
            av.Value = val == null ? "" : val.ToString();
            av.SysTime = DateTime.Now;
            ctx.SaveChanges();
        }

        /// <summary>
        /// Kreira opciju poduzeća koja ne postoji, sa zadanom vrijednošću opcije (Opc.Def).
        /// </summary>
        public static OpcPod SetDefaultOpcPod(FenneLiaEntities ctx, string key)
        {
            Opc opc = ctx.Opc.Find(key);
            // The value comes from the option definition's default, or is "" when the option is
            // not defined. The row is added without checking for an existing one with the same
            // company and key.
            var opcPod = new OpcPod
            {
                IDPod = Cfg.Instance.IDPod,
                ID = key,
                Val = opc != null ? opc.Def : "",
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
            ctx.OpcPod.Add(opcPod);
            // This saves immediately through the caller's context, including any other changes
            // pending in it.
            ctx.SaveChanges();
            return opcPod;
        }

        #endregion
    }
}
