/*
 * Generates test outgoing invoices in the database: one invoice per month from January of the
 * previous year up to today, each for a random one of three partners, with one line per loaded
 * product. FillDict first loads those partners and products, with each product's Uvj row, through
 * a separate context. CreateFakeIFA then walks the months, and FakeIFA builds each invoice:
 * FakeGlava fills, fiscal-numbers and saves the head, FakeStavke adds the lines, and RacHelper
 * recalculates totals before the final save.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneLia.DataLoader
{
    class FakeIfa
    {
        private FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Partners keyed by ID, filled by FillDict and drawn from at random for each invoice head.
        /// </summary>
        private Dictionary<int, Partner> parDict = new Dictionary<int, Partner>();
        private Dictionary<int, Roba> robDict = new Dictionary<int, Roba>();
        private Dictionary<int, Uvj> uvjDict = new Dictionary<int, Uvj>();
        private Helper.RacHelper rh;
        private Random rnd;
        private List<decimal> kols = new List<decimal>();
        private List<decimal> prices = new List<decimal>();
        /// <summary>
        /// Last invoice number used; CreateFakeIFA resets it to 0 and FakeIFA raises it before each
        /// head is built, so the first invoice gets Broj 1.
        /// </summary>
        private int brRac;

        public void CreateFakeIFA()
        {
            rnd = new Random(System.DateTime.Now.Millisecond);
            rh = new Helper.RacHelper(null, null, this.ctx, null);
            // IDPod is set globally before FillDict, whose category, product and Uvj queries
            // filter on it, and FakeGlava copies it onto each head.
            Cfg.Instance.IDPod = 9999;
            DateTime d1 = Util.NullifyDate(DateTime.Now);
            // Start is 1 January of the previous year; with today in March, invoices fall on the
            // 1st of each month from last January to this March, 15 in all.
            DateTime dt = d1.AddYears(-1);
            dt = new DateTime(dt.Year, 1, 1);
            DateTime d2 = d1;
            ModelLocal.FakeIFACfg c = new ModelLocal.FakeIFACfg();

            FillDict();

            brRac = 0;
            int i = 0;
            for (; dt <= d2; dt = dt.AddMonths(1))
            {
                if (i % 100 == 0)
                {
                    this.ctx = new FenneLiaEntities();
                }
                for (int j = 0; j < 1; j++)
                {                    
                    // Next's upper bound is exclusive, so with three partners the index is 0, 1 or
                    // 2.
                    var par =  parDict.ToList()[rnd.Next(0, parDict.Keys.Count)];
                    c.Date = c.Date.AddDays(1.0);
                    c.IDPartner = par.Key;
                    c.Date = dt;                        
                    this.FakeIFA(c);                    
                    i++;
                }
            }
        }

        private void FakeIFA(ModelLocal.FakeIFACfg cfg)
        {
            Rac r = new Rac();
            this.brRac++;
            this.FakeGlava(cfg, r);
            int num = 1;
            // num starts at 1 and FakeStavke advances it through ref, so the lines are numbered 1,
            // 2, 3 and onward.
            foreach (var item in robDict)
            {
                this.FakeStavke(cfg, r, item.Key, ref num);
            }
            this.rh.RecalcRac(r);
            this.rh.AddCurrencyTotals(r, DateTime.Now);
            this.ctx.SaveChanges();
        }

        private void FakeGlava(ModelLocal.FakeIFACfg cfg, Rac r)
        {
            Partner par_o = parDict[cfg.IDPartner];
            // The head joins the context first, so the SaveChanges at the end of this method
            // inserts it along with its fiscal data.
            this.ctx.Rac.Add(r);
            int idpod = Cfg.Instance.IDPod;
            r.VS = 710;
            r.IDPod = idpod;
            r.Broj = this.brRac;
            r.Prostor = cfg.Pros.Oznaka;
            r.Blagajna = cfg.Blag.BrojBlagajne;
            r.Godina = cfg.Date.Year;
            r.IDPProstor = cfg.Pros.ID;
            r.IDBlagajna = cfg.Blag.ID;
            r.NP = 3;
            r.IDDrz = par_o.IDDrz;
            r.IDVal = Util.PartnerVal(par_o, this.ctx);
            r.IDPartner_Racun = par_o.ID;
            r.IDPartner_Isporuka = par_o.ID;
            r.TIPPDV = (int)Cfg.Instance.TIPPDV;
            r.RACPOR = 1;
            r.DatIzrade = cfg.Date.AddMinutes((double)this.rnd.Next(1440));
            r.DatDospijeca = cfg.Date.AddMonths(1);
            r.DatIsporuke = cfg.Date;
            // Rok counts whole days: a head dated 1 January, created at 10:00 and due 1 February
            // spans 30 days 14 hours, so Rok is 30; only a creation minute of 0 gives 31.
            r.Rok = (r.DatDospijeca - r.DatIzrade).Days;
            r.Napomena = "";
            this.rh.CalcTecajVal(r, DateTime.Now);
            this.rh.CalcTecajSec(r, DateTime.Now);
            r.Model = "";
            r.Poziv = "";
            r.FisJIR = "";
            r.FisZKod = "";
            r.FisOIB_Op = "";
            r.FisOIB_Pod = "";
            r.FisErr = "";
            r.FisDatLast = DateTime.Now;
            r.TecValDat = DateTime.Now;
            r.TecSecDat = DateTime.Now;
            r.SysUser = cfg.IDUser;
            r.SysTime = DateTime.Now;
            this.rh.GetPP_NU_Data(this.ctx, r.IDPProstor, r.IDBlagajna);
            this.rh.FisBrTip = FISBRTIP.Automatski;
            this.rh.FiskSave(this.ctx, r, int.MaxValue);
            this.ctx.SaveChanges();
            this.rh.CalcModPoziv(r);
        }

        private void FakeStavke(ModelLocal.FakeIFACfg cfg, Rac r, int idRoba, ref int rb)
        {
            RacDet racDet = new RacDet();
            r.RacDet.Add(racDet);
            var pdv = Cfg.Instance.Cache.Por.Values.OrderBy(x => x.Stopa).Where(x => x.Stopa > 10).FirstOrDefault();
            racDet.Rbr = rb;
            racDet.KolRac = kols[rnd.Next(0, kols.Count-1)];
            racDet.Cijena = prices[rnd.Next(0, prices.Count-1)];
            racDet.RabStopa = (decimal)rnd.Next(0, 10);
            // Tax detail comes from the product's Uvj row; if FillDict stored null for that
            // product, this read throws.
            racDet.IDPorDet = uvjDict[idRoba].IDPorezDet;
            racDet.IDRoba = idRoba;
            racDet.DocDat = r.DatIzrade;
            racDet.Napomena = "";
            racDet.TarBroj = "";
            racDet.TarOznaka = "";
            racDet.SysTime = DateTime.Now;
            racDet.SysUser = cfg.IDUser;
            rb++;
        }

        private void FillDict()
        {
            // sifre, samo za prodaju
            List<string> parIDs = new List<string>();
            parIDs.Add("50000");
            parIDs.Add("51000");
            parIDs.Add("52000");

            // idenovi, samo za prodaju
            List<string> robIDs = new List<string>();
            robIDs.Add("999");
            robIDs.Add("1000");
            robIDs.Add("1005");
            robIDs.Add("1010");
            robIDs.Add("1025");

            // kolicine
            kols = new List<decimal>();
            kols.Add(5);
            kols.Add(10);
            kols.Add(20);
            kols.Add(100);
            kols.Add(200);

            // cijene
            prices = new List<decimal>();
            prices.Add(5);
            prices.Add(10);
            prices.Add(20);
            prices.Add(50);

            // pokupi
            FenneLiaEntities localctx = new FenneLiaEntities();
            foreach(var siff in parIDs)
            {
                // FirstOrDefault returns null for an unknown SIFF and par_tmp.ID then throws, so
                // every listed code must exist; a repeated ID makes Add throw.
                Partner par_tmp = localctx.Partner.Where(x => x.SIFF == siff).FirstOrDefault();
                parDict.Add(par_tmp.ID, par_tmp);
            }
            // One category is chosen for the primary currency with UVJPOR set to 1; the query is
            // unordered, so if several match, the database decides which comes back.
            Kat kat = localctx.Kat.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDVal ==Cfg.Instance.PrimValID && x.UVJPOR == 1).FirstOrDefault();
            foreach (string ident in robIDs)
            {                
                Roba rob_tmp = localctx.Roba.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDENT == ident).FirstOrDefault();
                robDict.Add(rob_tmp.ID, rob_tmp);

                // pokupi uvj
                Uvj uvj_tmp = localctx.Uvj.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDRoba == rob_tmp.ID && x.Datum <= DateTime.Now && x.IDKat == kat.ID).FirstOrDefault();                
                uvjDict.Add(rob_tmp.ID, uvj_tmp);
            }
        }
    }
}
