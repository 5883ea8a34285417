/*
 * Holds the process-wide session state in one shared instance: the signed-in user and company,
 * license limits, currency IDs, menus, cache and per-screen dirty flags. Its static helpers write
 * rows to the AppLog and AppErr tables. The instance is built on first access to the type; its
 * constructor sets defaults and registers four screen types as clean. Code that changes related
 * data calls DirtyScreen, and a screen checks IsDirty on activation, then calls ClearScreen. Log
 * reads Cache, so Cache must be assigned before Log is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using PrilaRen;
using FenneLia.Data;
using FenneLia.Forms;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Other;
using FenneLia;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia
{
    sealed class Cfg
    {
        /// <summary>
        /// Static readonly initialisation gives a single instance; the private constructor keeps
        /// other code from creating another.
        /// </summary>
        static readonly Cfg instance = new Cfg();

        /// <summary>
        /// Untyped shared storage keyed by string, so readers must cast values back to the type
        /// that was stored.
        /// </summary>
        public Dictionary<string, Object> FormBag = new Dictionary<string, Object>();

        //---PIS modul---
        //Primarna valuta
        public int PrimValID = 0; //1. valuta u šifrarniku
        public int SecValID = 0; //2. valuta u šifrarniku
        public int HRKValID = 0;

        public readonly int PrimValNumKod = 978;//EUR
        public readonly int SecValKodNum = 978;//EUR
        public readonly int HRKValKodNum = 191;

        public int IDDrzHR = 0;

        public readonly string PrimValName = "EUR";
        public readonly string SecValName = "EUR";

        /// <summary>
        /// Stays null until assigned; nothing here fills it.
        /// </summary>
        public List<FenneLia.ModelLocal.MenuSecItem> MenuSecItems;

        /// <summary>
        /// State of screen. This is set to true whenever some related record is changed.
        /// Screen should load when activated and reset state to false.
        /// </summary>
        Dictionary<Type, bool> ScreenDirty = new Dictionary<Type, bool>();

        /// <summary>
        /// Sets the placeholder OIB and not-registered state, then registers the tracked screens as
        /// clean.
        /// </summary>
        private Cfg()
        {
            ScreenDirty = new Dictionary<Type, bool>();
            OIBUsr = "00000000000";
            IsRegistrated = false;
            SmartMem = new SmartMem();
            AddScreens();
        }

        /// <summary>
        /// Uses the indexer, so a type that was never registered is added rather than rejected.
        /// </summary>
        public void DirtyScreen(Type t)
        {
            Instance.ScreenDirty[t] = true;
        }

        public void ClearScreen(Type t)
        {
            Instance.ScreenDirty[t] = false;
        }

        /// <summary>
        /// An unregistered type reports false, because TryGetValue leaves value false when the key
        /// is missing.
        /// </summary>
        public bool IsDirty(Type key)
        {
            bool value = false;
            Instance.ScreenDirty.TryGetValue(key, out value);
            return value;
        }

        public bool IsAdmin()
        {
            return (this.TUSR == (long)FenneLia.Enums.TUSR.Admin);
        }

        /// <summary>
        /// Uses Add, which throws on a duplicate key, so this must run only once; the constructor
        /// is the only caller.
        /// </summary>
        void AddScreens()
        {
            ScreenDirty.Add(typeof(FenneLia.Data.SrcBlagajna), false);
            ScreenDirty.Add(typeof(FenneLia.Data.SrcPdv), false);
            ScreenDirty.Add(typeof(FenneLia.Data.SrcStv), false);
            ScreenDirty.Add(typeof(FenneLia.Data.SrcKpiDet), false);
        }

        public static Cfg Instance { get { return instance; } }

        public List<MenuItem> MenuItems { get; set; }

        public ImageList ButtonImages { get; set;}

        public Cache Cache { get; set; }

        public SmartMem SmartMem { get; set; }

        public Form MainForm { get; set; }
        
        public int IDUsr { get; set; }

        public string OIBUsr { get; set; }

        public FenneLia.Enums.TIPPDV TIPPDV { get; set; }
            
        public int IDPod { get; set; }

        public string UsrName { get; set; }

        public string PodName { get; set; }

        public string OIBPod { get; set; }

        public int IDPartnerPod { get; set; }

        public bool IsRegistrated { get; set; }

        public FenneLia.Enums.CertType CertType { get; set; }

        public X509Certificate2 Cert { get; set; }
        
        public int MaxNumPod { get; set; }

        public int MaxNumUsr { get; set; }

        public long TUSR { get; set; }

        public string Lic { get; set; }

        /// <summary>
        /// Adds one slot to the licensed company count, e.g. MaxNumPod 2 gives 3.
        /// </summary>
        public int GetMaxPodAllowed()
        {
            return MaxNumPod + 1; //P0
        }

        /// <summary>
        /// Adds three slots to the licensed user count, e.g. MaxNumUsr 5 gives 8.
        /// </summary>
        public int GetMaxUsrAllowed()
        {
            return MaxNumUsr + 3; //P0, admin, kompenzator
        }

        /// <summary>
        /// Writes one row and saves it at once on a fresh FenneLiaEntities context. Module text is
        /// cut to 50 characters and message text to 100.
        /// </summary>
        public static void Log(MenuItem moduleItem, string message)
        {
            // The LogActions option switches logging off when its value parses to false.
            // bool.TryParse also yields false for text it cannot parse, so such a value stops
            // logging as well. With no such option, logging stays on.
            var opc = Cfg.Instance.Cache.Opc.Where(x => x.ID == "LogActions").FirstOrDefault();
            bool log = true;
            if (opc != null)
            {
                bool.TryParse(opc.Val, out log);
                if (!log)
                    return;
            }

            FenneLiaEntities dc = new FenneLiaEntities();

            string module = Util.TrimToLen(moduleItem.PrgCode + " - " + moduleItem.PrgName, 50);
            message = Util.TrimToLen(message, 100);

            dc.AppLog.Add(new AppLog 
            { 
                IDPod = Cfg.Instance.IDPod, 
                Message = message, 
                Module = module, 
                SysTime = DateTime.Now, 
                SysUser = Cfg.Instance.IDUsr
            });
            dc.SaveChanges();
        }

        /// <summary>
        /// Same row layout as Log, but it writes to AppErr, ignores the LogActions option and keeps
        /// up to 1000 characters of message.
        /// </summary>
        public static void Err(MenuItem moduleItem, string message)
        {
            FenneLiaEntities dc = new FenneLiaEntities();

            string module = Util.TrimToLen(moduleItem.PrgCode + " - " + moduleItem.PrgName, 50);
            message = Util.TrimToLen(message, 1000);

            dc.AppErr.Add(new AppErr
            {
                IDPod = Cfg.Instance.IDPod,
                Message = message,
                Module = module,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            });
            dc.SaveChanges();
        }

        /// <summary>
        /// Builds a throwaway MenuItem so the module column reads "SYSERR - " followed by the given
        /// description.
        /// </summary>
        public static void ErrNoModule(string moduleDesc, string message)
        {
            var mi = new MenuItem();
            mi.PrgCode = "SYSERR";
            mi.PrgName = moduleDesc;

            Cfg.Err(mi, message);
        }
    }
}
