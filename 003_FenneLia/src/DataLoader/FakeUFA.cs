/*
 * Generates one incoming invoice (RacUlazni) per month for company 9999, from January of the
 * previous year through the current month. Each invoice gets a random partner from three fixed
 * partner codes and one line for each of six fixed items. Quantity and price are drawn from small
 * fixed lists, and the tax rate comes from the item's condition record. RacUlazniHelper
 * recalculates the lines, header totals are summed from them, and after saving, KalkHelper builds
 * a calculation from the invoice ID. Lookup dictionaries are loaded once per run, and the entity
 * context is replaced every 100 invoices.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using FenneLia.Forms.Helper;


namespace FenneLia.DataLoader
{
    class FakeUfa
    {
        /// <summary>
        /// rh is constructed with this initial context.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        private readonly RacHelper rh;

        private Dictionary<int, Partner> parDict = new Dictionary<int, Partner>();
        private Dictionary<int, Roba> robDict = new Dictionary<int, Roba>();
        private Dictionary<int, Uvj> uvjDict = new Dictionary<int, Uvj>();

        /// <summary>
        /// These lists are empty until FillDict fills them, and FakeStavke indexes them at random,
        /// so FillDict must run first.
        /// </summary>
        private List<decimal> kols = new List<decimal>();
        private List<decimal> prices = new List<decimal>();

        private readonly RacUlazniHelper hlp = new RacUlazniHelper();
        private readonly KalkHelper kalk = new KalkHelper();
        private readonly Random rnd;

        public FakeUfa()
        {
            rh = new RacHelper(null, null, ctx, null);
            // Seeded from the current millisecond (0 to 999), so two runs starting on the same
            // millisecond value draw the same partners, quantities and prices.
            rnd = new Random(DateTime.Now.Millisecond);
        }

        public void CreateFakeUFA()
        {
            // Must be set before FillDict, because its queries filter by this company.
            Cfg.Instance.IDPod = 9999;

            var datNow = Util.NullifyDate(DateTime.Now);
            var dat = datNow.AddYears(-1);
            // Starts on 1 January of last year and the loop adds one month per invoice. In the
            // fifth month of the year this makes 12 + 5 = 17 invoices.
            dat = new DateTime(dat.Year, 1, 1);
            var datLast = datNow;
            var cfg = new FakeUFACfg();

            FillDict();

            brRac = 0;
            int cnt = 0;
            while (dat <= datLast)
            {
                // Also true at cnt 0, so even the first invoice uses a fresh context.
                if (cnt % 100 == 0)
                {
                    ctx = new FenneLiaEntities();
                }

                for (int i = 0; i < 1; i++)
                {
                    // Random index 0 to 2 over the three partners; the upper bound is exclusive.
                    var p = parDict.ToList()[rnd.Next(0, parDict.Keys.Count)];

                    cfg.Date = cfg.Date.AddDays(1);

                    //kreiranje rac

                    cfg.IDPartner = p.Key;
                    cfg.Date = dat;
                    FakeUFA(cfg);
                    cnt++;
                }

                dat = dat.AddMonths(1);
            }
        }

        /// <summary>
        /// Running invoice number, reset per run and incremented before each header, so the first
        /// invoice gets Broj "1".
        /// </summary>
        private int brRac;

        private void FakeUFA(FakeUFACfg cfg)
        {
            var rec = new RacUlazni();
            brRac++;
            // FakeGlava adds and saves the header first, so rec.ID exists for CalcModPoziv and
            // later for the calculation.
            FakeGlava(cfg, rec);

            int rb = 1;
            foreach (var robKv in robDict)
            {
                FakeStavke(cfg, rec, robKv.Key, ref rb);
            }

            var parMatDict = new Dictionary<decimal, PorezItem>();
            // The totals below sum whatever values RecalcRac and CorrectPorez leave on the lines.
            hlp.RecalcRac(rec, parMatDict);
            hlp.CorrectPorez(parMatDict);

            rec.ValOsn = rec.RacUlazniDet.Sum(x => x.ValOsn);
            rec.ValPor = rec.RacUlazniDet.Sum(x => x.ValPor);
            rec.ValRab = rec.RacUlazniDet.Sum(x => x.ValRab);
            rec.ValRac = rec.RacUlazniDet.Sum(x => x.ValRac);

            rec.PrimOsn = rec.RacUlazniDet.Sum(x => x.PrimOsn);
            rec.PrimPor = rec.RacUlazniDet.Sum(x => x.PrimPor);
            rec.PrimRab = rec.RacUlazniDet.Sum(x => x.PrimRab);
            rec.PrimRac = rec.RacUlazniDet.Sum(x => x.PrimRac);

            rec.SecRac = rec.RacUlazniDet.Sum(x => x.SecRac);

            // Persists the lines, the totals, and the Model and Poziv set after the header's first
            // save.
            ctx.SaveChanges();

            kalk.CopyFromRacUlazniHead(rec.ID);
        }

        private void FakeGlava(FakeUFACfg cfg, RacUlazni r)
        {
            var par = parDict[cfg.IDPartner];

            ctx.RacUlazni.Add(r);

            r.VS = 200;


            r.IDPod = Cfg.Instance.IDPod;
            r.UFAUNOS = 1;
            r.VRUFA = 1;
            r.IDOK = 1;    // OK-1 u svakom slucaju za pocetak kad se unosi UFA sa cijenama
            r.Broj = brRac.ToString();

            r.PD = 1;//ovaj metod se koristi samo pri unosu UFA za pd - uvijek je to trebovanje
            r.VPD = 0;
            r.NP = 3;  //ovaj metod se koristi samo pri unosu UFA s cijenama
            r.IDDrz = par.IDDrz;

            var drz = ctx.Drz.Where(x => x.ID == par.IDDrz).FirstOrDefault();
            // Either missing record stops the whole run: the partner's country or that country's
            // currency.
            if (drz == null)
                throw new Exception("Nema države za IDDrz:" + par.IDDrz);
            if (drz.IDVal == null)
                throw new Exception("Nema valute za državu :" + par.IDDrz);

            r.IDVal = Util.PartnerVal(par, ctx);
            r.IDPartner = par.ID;
            r.OIB = par.OIB;
            // Adds a random minute within the day, 0 to 1439.
            r.DatIzrade = cfg.Date.AddMinutes(rnd.Next(24 * 60));
            r.DatDospijeca = cfg.Date.AddMonths(1);
            r.DatIsporuke = cfg.Date;
            r.DatUrudzbiranja = r.DatIzrade;
            // Days truncates. In a 31-day month with DatIzrade at 10:00, the gap is 30 days 14
            // hours, so Rok is 30.
            r.Rok = (r.DatDospijeca - r.DatIzrade).Days;
            r.Napomena = "";

            // Rates are taken for the current time, not for the invoice date.
            rh.CalcTecajVal(r, DateTime.Now);
            rh.CalcTecajSec(r, DateTime.Now);

            r.Model = "";
            r.Poziv = "";
            r.TecValDat = DateTime.Now;
            r.TecSecDat = DateTime.Now;

            r.SysUser = cfg.IDUser;
            r.SysTime = DateTime.Now;

            // Saved here so that CalcModPoziv can read r.ID.
            ctx.SaveChanges();
            CalcModPoziv(r);
        }

        private void FakeStavke(FakeUFACfg cfg, RacUlazni r, int idRoba, ref int rb)
        {
            var det = new RacUlazniDet();

            r.RacUlazniDet.Add(det);
            var por10 = Cfg.Instance.Cache.Por.Values
                .OrderBy(x => x.Stopa)
                .Where(x => x.Stopa > 10)
                .FirstOrDefault();

            det.Rbr = rb;

            det.Kol = kols[rnd.Next(0, kols.Count)];
            det.Cijena = prices[rnd.Next(0, prices.Count)];

            det.IDPorezDet = uvjDict[idRoba].IDPorezDet;
            det.Stopa = Cfg.Instance.Cache.Por[det.IDPorezDet].Stopa;
            det.IDRoba = idRoba;
            det.Napomena = "";

            // Example: Kol 5 times Cijena 10 is 50. At Stopa 25 that gives ValPor 12.50 and ValRac
            // 62.50. Rounding is to cents, with halves going away from zero.
            det.ValOsn = det.Kol * det.Cijena;
            det.ValPor = Math.Round(det.ValOsn * det.Stopa / 100, 2, MidpointRounding.AwayFromZero);
            det.ValPorErr = 0m;
            det.ValRac = det.ValOsn + det.ValPor;

            det.SysTime = DateTime.Now;
            det.SysUser = cfg.IDUser;

            rb++;
        }

        private void FillDict()
        {
            var partnerSifList = new List<string>();
            partnerSifList.Add("20000");
            partnerSifList.Add("20100");
            partnerSifList.Add("20200");

            var artiklList = new List<string>
            {
                "M10000",
                "M10010",
                "M10020",
                "M10030",
                "M10040",
                "M10050",
            };

            kols = new List<decimal> { 5, 10, 20, 100, 200 };
            prices = new List<decimal> { 5, 10, 20, 50 };

            var locCtx = new FenneLiaEntities();

            foreach (var siff in partnerSifList)
            {
                // Partners and items are looked up by code and dereferenced directly, so a missing
                // code stops the run with a NullReferenceException.
                var par = locCtx.Partner.Where(x => x.SIFF == siff).FirstOrDefault();
                parDict.Add(par.ID, par);
            }

            // Picks the category for this company in the primary currency with UVJPOR 1; its ID
            // selects each item's condition row.
            var kat = locCtx.Kat.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDVal == Cfg.Instance.PrimValID && x.UVJPOR == 1).FirstOrDefault();

            foreach (var ident in artiklList)
            {
                var rob = locCtx.Roba.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDENT == ident).FirstOrDefault();
                robDict.Add(rob.ID, rob);
                // Takes the first matching condition dated no later than now, with no ordering
                // among several matches.
                var uvj = locCtx.Uvj.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDRoba == rob.ID && x.Datum <= DateTime.Now && x.IDKat == kat.ID).FirstOrDefault();
                uvjDict.Add(rob.ID, uvj);
            }
        }

        private void CalcModPoziv(RacUlazni rec)
        {
            rec.Model = "03";
            // Needs both IDs, which is why it runs after the header is saved.
            rec.Poziv = Util.Mod11Ini(rec.IDPartner.ToString()) + "-" + Util.Mod11Ini(rec.ID.ToString());

        }
    }
}
