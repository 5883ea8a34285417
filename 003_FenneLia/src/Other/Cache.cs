/*
 * Keeps lookup data read from the database in memory: code lists grouped by their OZN key, tax
 * rates keyed by tax detail ID, options, and the currencies marked for display. LoadCache fills
 * all of these and writes several IDs into Cfg.Instance, and it must run before GetOzn or GetOpc
 * are used. GetOpc reads from the Cache held by Cfg.Instance rather than from this object. GetPod
 * does not use the cache and queries the branch options on every call.
 */
using System.Collections.Generic;
using System.Linq;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Other
{
    public class Cache
    {
        /// <summary>
        /// Oznake
        /// Key = Oznaka
        /// </summary>
        public Dictionary<string, List<CacheItem>> Ozn { get; set; }
        /// <summary>
        /// Porezi
        /// Key = IDPorezDet
        /// </summary>
        public Dictionary<int, CachePorItem> Por { get; set; }
        /// <summary>
        /// Valute
        /// </summary>
        public List<Val> Val { get; set; }
        /// <summary>
        /// Lista opcija
        /// </summary>
        public List<Opc> Opc { get; set; }
        /// <summary>
        /// ID konta 120
        /// </summary>
        public int Konto_120 { get; set; }

        public Cache()
        {
            Loaded = false;
            // Val stays null until LoadCache runs; only these three collections exist right after
            // construction.
            Ozn = new Dictionary<string, List<CacheItem>>();
            Por = new Dictionary<int, CachePorItem>();
            Opc = new List<Opc>();
        }

        /// <summary>
        /// Becomes true only when every step of LoadCache has finished. If a step throws, the flag
        /// is left false.
        /// </summary>
        public bool Loaded { get; set; }

        /// <summary>
        /// Poziv na fjunkciju za učitavanje cache-a
        /// </summary>
        public void LoadCache()
        {
            var ctx = new FenneLiaEntities();
            // Sets a 150 second command timeout for the bulk reads that follow. Change tracking is
            // turned off because these entities are only read.
            ctx.Database.CommandTimeout = 150;
            ctx.Configuration.AutoDetectChangesEnabled = false;

            LoadOzn(ctx);
            LoadPorez(ctx);

            Opc = ctx.Opc.ToList();
            Val = ctx.Val.Where(x => x.VALPRIKAZ == 0).ToList();

            // Each lookup needs its row to exist. First throws when no currency has the configured
            // numeric code, and FirstOrDefault followed by .ID throws when the "HR" country or the
            // "120" account is missing.
            Cfg.Instance.PrimValID = ctx.Val.Where(x => x.KodNum == Cfg.Instance.PrimValNumKod).First().ID;
            Cfg.Instance.SecValID = ctx.Val.Where(x => x.KodNum == Cfg.Instance.SecValKodNum).First().ID;
            Cfg.Instance.HRKValID = ctx.Val.Where(x => x.KodNum == Cfg.Instance.HRKValKodNum).First().ID;
            Cfg.Instance.IDDrzHR = ctx.Drz.Where(x => x.Kod2 == "HR").FirstOrDefault().ID;
            Konto_120 = ctx.Konto.Where(x => x.Konto1 == "120").FirstOrDefault().ID;

            Loaded = true;
        }

        /// <summary>
        /// Cache oznaka
        /// </summary>
        /// <param name="ctx"></param>
        public void LoadOzn(FenneLiaEntities ctx)
        {
            Ozn.Clear();
            // The second OrderBy replaces the first as the primary key and LINQ sorting is stable.
            // Each list therefore ends up ordered by ID, and Sort only orders rows with equal IDs.
            foreach (var item in ctx.Ozv.ToList().OrderBy(x => x.Sort).OrderBy(x => x.ID))
            {
                List<CacheItem> lst;
                if (!Ozn.TryGetValue(item.OZN, out lst))
                {
                    lst = new List<CacheItem>();
                    Ozn.Add(item.OZN, lst);
                }
                lst.Add(new CacheItem(item.Vri, item.Naziv, item.Reserved.Trim()));
            }
        }

        /// <summary>
        /// Cache poreza
        /// </summary>
        /// <param name="ctx"></param>
        public void LoadPorez(FenneLiaEntities ctx)
        {
            Por.Clear();
            // Joins every tax to its detail rows. This gives one cache entry per detail, keyed by
            // the detail ID.
            foreach (var item in ctx.Porez.Join(ctx.PorezDet, p => p.ID, pd => pd.IDPorez,(p,pd) => new { Porez = p, PorezDet = pd }))
            {
                // For PORTIP 0 the rate is stored as 0 and the name becomes Kod plus "  Ne računa
                // se". Otherwise a detail with code "PDV" and rate 25 is named "PDV 25 %".
                Por.Add(item.PorezDet.ID, new CachePorItem()
                {
                    IDPor = item.PorezDet.IDPorez,
                    IDPorDet = item.PorezDet.ID,
                    PorName = item.Porez.Kod + " " + (item.PorezDet.PORTIP == 0 ? " Ne računa se" : item.PorezDet.Stopa + " %"),
                    Stopa = item.PorezDet.PORTIP == 0 ? 0 : item.PorezDet.Stopa,
                    Kod = item.Porez.Kod,
                    PORTIP = item.PorezDet.PORTIP
                });
            }
        }

        /// <summary>
        /// Dohvat opcije cache metodom.
        /// </summary>
        /// <param name="id">ID opcije</param>
        /// <returns>Vrijednost opcije</returns>
        public string GetOpc(string id)
        {
            return Cfg.Instance.Cache.Opc.Where(x => x.ID == id).FirstOrDefault().Val;
        }

        public string GetPod(string key)
        {
            var ctx = new FenneLiaEntities();
            var eTo = ctx.OpcPod.Find(Cfg.Instance.IDPod, key);
            if (eTo != null)
            {
                return eTo.Val;
            }
            else
            {
                return MK.Utility.AppSpecific.SetDefaultOpcPod(ctx, key).Val;
            }
        }

        /// <summary>
        /// Dohvat šifrarnika (OZN) cache metodom.
        /// </summary>
        /// <param name="ozn">Šifrarnik OZN</param>
        /// <param name="vri">Šifra šifrarnika (VRI)</param>
        /// <returns>Naziv šifrarnika</returns>
        public string GetOzn(string ozn, int vri)
        {
            // Ozn[ozn] throws if that code list was never loaded. A missing value gives a "??? ozn
            // ??? vri" marker, and a found one gives, for example, "5 - Name".
            var ret = Ozn[ozn].Where(x => x.ID == vri).FirstOrDefault();
            return ret == null ? ("??? " + ozn + " ??? " + vri) : string.Format("{0} - {1}", ret.ID, ret.Name);
        }
    }
}
