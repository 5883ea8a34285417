using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.Forms;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Processors;
using Xunit;

namespace FenneLia.Tests
{
    // Ulazni računi, kalkulacija i KPI na novoj bazi (poduzeće 9999 iz početnih podataka).
    [Collection("Baza")]
    public class IncomingTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        readonly int idRoba;
        readonly int idPorez25;

        /// <summary>
        /// xUnit runs this constructor before every test. Cfg.Instance is shared by the whole
        /// process, so these settings stay in place for later classes too.
        /// </summary>
        public IncomingTests()
        {
            using (var ctx = new FenneLiaEntities())
            {
                Cfg.Instance.IDPod = 9999;
                Cfg.Instance.IDUsr = ctx.Usr.First(x => x.USR1 == "admin").ID;
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();

                // The item is looked up first because this constructor runs for each test on the
                // same database.
                var rb = ctx.Roba.FirstOrDefault(x => x.IDPod == 9999 && x.IDENT == "UFA-T");
                if (rb == null)
                {
                    rb = new Roba { IDPod = 9999, IDENT = "UFA-T", Naziv = "Roba za ulazne račune", JM = 1, IDKlas = ctx.Klas.First().ID, SysTime = DateTime.Now };
                    ctx.Roba.Add(rb);
                    ctx.SaveChanges();
                }
                idRoba = rb.ID;
                // Takes the first 25% rate with PORTIP 1. First throws if the seed has none.
                idPorez25 = Cfg.Instance.Cache.Por.Values.First(x => x.Stopa == 25 && x.PORTIP == 1).IDPorDet;
            }
        }

        /// <summary>
        /// Ulazni račun spremljen kao u EditRacUlazni: stavke robe po 25%, izračun, dojava
        /// </summary>
        RacUlazni Ulazni(FenneLiaEntities ctx, DateTime dat, int np, int idok, params (decimal kol, decimal cij, decimal rab)[] stavke)
        {
            var p = ctx.Partner.Find(ctx.Pod.Find(9999).IDPartner);
            // Broj gets an 8-character random suffix, so several calls on one database give
            // different numbers.
            var r = new RacUlazni
            {
                IDPod = 9999, VS = 200, Broj = "U-" + Guid.NewGuid().ToString("N").Substring(0, 8), IDPartner = p.ID, OIB = p.OIB, IDDrz = p.IDDrz,
                IDVal = Cfg.Instance.PrimValID, VRK = 101, TecValIzn = 1, TecValJed = 1, TecValDat = dat, TecSecIzn = 1, TecSecJed = 1, TecSecDat = dat,
                DatIzrade = dat, DatIsporuke = dat, DatUrudzbiranja = dat, DatDospijeca = dat, NP = np, IDOK = idok, UFAUNOS = 1, VRUFA = 1, PD = 1, VPD = 0,
                Model = "", Poziv = "", Napomena = "", DokumDob = "", SysTime = DateTime.Now
            };
            int rb = 1;
            foreach (var s in stavke)
            {
                // Example (10, 5, 5): base 50.00, rebate 5.00, tax round(45.00 × 25 / 100) =
                // 11.25.
                decimal osn = s.kol * s.cij;
                r.RacUlazniDet.Add(new RacUlazniDet
                {
                    Rbr = rb++, IDRoba = idRoba, Kol = s.kol, Cijena = s.cij, IDPorezDet = idPorez25, Stopa = 25, ValOsn = osn, ValRab = s.rab,
                    ValPor = decimal.Round((osn - s.rab) * 25 / 100, 2, MidpointRounding.AwayFromZero), Napomena = "", SysTime = DateTime.Now
                });
            }
            // Head totals are computed before the save, the same way the edit form does it.
            EditRacUlazni.Izracunaj(new RacUlazniHelper(), r, true);
            ctx.RacUlazni.Add(r);
            ctx.SaveChanges();
            return r;
        }

        /// <summary>
        /// Per-line tax adds to 0.16, but tax on the summed base 0.66 is 0.165, rounded to 0.17.
        /// The extra 0.01 must show in the head and in the line totals.
        /// </summary>
        [Fact]
        public void UlazniRacunPorezNaUkupnuOsnovicuStope()
        {
            // dvije stavke po 0,33 uz 25%: porez stavaka 0,08 + 0,08, porez na ukupnu osnovicu 0,66 je 0,17
            var r = new RacUlazni { TecValIzn = 2, TecSecIzn = 1 };
            for (int i = 0; i < 2; i++)
            {
                // Line tax is given already rounded: 0.33 × 25% = 0.0825, so 0.08.
                r.RacUlazniDet.Add(new RacUlazniDet { Kol = 1, Cijena = 0.33m, Stopa = 25, ValOsn = 0.33m, ValPor = 0.08m });
            }
            EditRacUlazni.Izracunaj(new RacUlazniHelper(), r, true);

            Assert.Equal(0.66m, r.ValOsn);
            Assert.Equal(0.17m, r.ValPor);
            Assert.Equal(0.83m, r.ValRac);
            Assert.Equal(0.83m, r.RacUlazniDet.Sum(x => x.ValRac));
            // primarna valuta (tečaj 2) nakon ispravka poreza
            Assert.Equal(1.66m, r.PrimRac);
            Assert.Equal(0.34m, r.PrimPor);
        }

        [Fact]
        public void KalkulacijaIzUlaznogRacuna()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // Created if missing and always set to 20, so the margin does not depend on
                // earlier runs.
                var marza = ctx.OpcPod.Find(9999, "NB_MarzaPosto");
                if (marza == null)
                {
                    marza = new OpcPod { IDPod = 9999, ID = "NB_MarzaPosto", SysTime = DateTime.Now };
                    ctx.OpcPod.Add(marza);
                }
                marza.Val = "20";
                ctx.SaveChanges();

                // 10 kom po 5,00, rabat 5,00: neto cijena 4,50
                var r = Ulazni(ctx, new DateTime(2020, 3, 10), 3, 1, (10m, 5m, 5m));

                var kh = new KalkHelper();
                // First copy returns the new Kalk ID as a string. A second copy of the same
                // invoice returns "" and adds nothing.
                int idKalk = Convert.ToInt32(kh.CopyFromRacUlazniHead(r.ID));
                Assert.Equal("", kh.CopyFromRacUlazniHead(r.ID));

                using (var ctx2 = new FenneLiaEntities())
                {
                    Assert.Equal(idKalk, ctx2.RacUlazni.Find(r.ID).Veza_IDKalk);
                    var det = ctx2.KalkDet.Single(x => x.IDKalk == idKalk);
                    // (10 × 5.00 − 5.00) / 10 = 4.50. Margin 20% is 0.90, so VP price is 5.40, net
                    // 10 × 5.40 = 54.00, and with 25% tax 67.50.
                    Assert.Equal(4.5m, det.NetoCijena);
                    Assert.Equal(0.9m, det.Marza);
                    Assert.Equal(5.4m, det.VPCijena);
                    Assert.Equal(54m, det.VPNeto);
                    Assert.Equal(67.5m, det.VPRac);
                    // One price row per item, delivery date and price type 1.
                    var cij = ctx2.SklCij.Single(x => x.IDRoba == idRoba && x.DatCijene == r.DatIsporuke && x.SKL_VRC == 1);
                    Assert.Equal(5.4m, cij.PrimCij);

                    // EditCalc: upisana marža daje stopu, stopa VP cijenu
                    var dto = kh.CopyFromRacUlazniDetails(ctx2.Kalk.Find(idKalk), r.IDVal).Single();
                    // Margin 1.35 on 4.50 is 30%, and 4.50 + 1.35 = 5.85. The stored margin is
                    // converted to a rate first, then the rate to a price.
                    dto.Marza = 1.35m;
                    kh.RecalcFrom_Marza(dto);
                    kh.RecalcFrom_MarzaStopa(dto);
                    Assert.Equal(30m, dto.MarzaStopa);
                    Assert.Equal(5.85m, dto.VPCijena);
                }
            }
        }

        [Fact]
        public void KnjizenjeIzlaznogIUlaznogRacunaUKpi()
        {
            var dat = new DateTime(2019, 6, 15);
            int idKpi, idRac, idUfa, idNedojavljen;
            using (var ctx = new FenneLiaEntities())
            {
                // Book year 2019 matches dat, so FindKpi must return this book.
                var kpi = new Kpi { IDPod = 9999, Godina = 2019, KPISts = 0, NositeljDjelatnosti = "Obrt", Adresa = "Ulica 1", NazivDjelatnosti = "Trgovina", SysTime = DateTime.Now };
                ctx.Kpi.Add(kpi);
                ctx.SaveChanges();
                idKpi = kpi.ID;

                var p = ctx.Partner.Find(ctx.Pod.Find(9999).IDPartner);
                var rac = new Rac
                {
                    IDPod = 9999, VS = 710, Godina = 2019, Broj = 1, Prostor = "P1", Blagajna = 1, IDPartner_Racun = p.ID, IDPartner_Isporuka = p.ID,
                    IDDrz = p.IDDrz, IDVal = Cfg.Instance.PrimValID, NP = 3, DatIzrade = dat, DatIsporuke = dat, DatDospijeca = dat, SysTime = DateTime.Now
                };
                // Total 125 with tax 25 gives 100 without tax in the book.
                rac.RacDet.Add(new RacDet { IDRoba = idRoba, IDPorDet = idPorez25, KolRac = 1, PrimRac = 125, PrimPor = 25, SysTime = DateTime.Now });
                ctx.Rac.Add(rac);
                ctx.SaveChanges();
                idRac = rac.ID;

                idUfa = Ulazni(ctx, dat, 0, 1, (2m, 10m, 0m)).ID;
                // Same as the line above but with IDOK 0. This invoice must not be booked.
                idNedojavljen = Ulazni(ctx, dat, 0, 0, (1m, 10m, 0m)).ID;
            }

            Assert.Equal(idKpi, new KPIHelper().FindKpi(dat));
            var kp = new OBKPIPreuzimanje();
            var od = new DateTime(2019, 1, 1);
            // The end time is 23:59:59, so documents dated on the last day fall inside the range.
            var doDat = new DateTime(2019, 12, 31, 23, 59, 59);
            // Transfer runs twice. The count of 2 below shows a second run adds no lines.
            for (int i = 0; i < 2; i++)
            {
                kp.TrfRacIFAToKpi(od, doDat, idKpi);
                kp.TrfRacUFAToKpi(od, doDat, idKpi);
            }

            using (var ctx = new FenneLiaEntities())
            {
                var lines = ctx.KpiDet.Where(x => x.IDKpi == idKpi).ToList();
                Assert.Equal(2, lines.Count);

                var prim = lines.Single(x => x.IDRac == idRac);
                Assert.Equal(1, prim.KPITip);
                Assert.Equal(125m, prim.PrimTra);
                Assert.Equal(25m, prim.PrimPdv);
                Assert.Equal(100m, prim.PrimUkupno);
                Assert.Equal(prim.ID, ctx.Rac.Find(idRac).IDKpiDet);

                // gotovinski ulazni račun: 20,00 + 25% PDV
                var izd = lines.Single(x => x.IDRacUlazni == idUfa);
                // 2 × 10.00 = 20.00, plus 25% tax 5.00, gives 25.00 paid in cash.
                Assert.Equal(2, izd.KPITip);
                Assert.Equal(25m, izd.IzdGot);
                Assert.Equal(5m, izd.IzdPdv);
                Assert.Equal(20m, izd.IzdUkupno);
                Assert.Equal(izd.ID, ctx.RacUlazni.Find(idUfa).IDKpiDet);

                // nedojavljeni ulazni račun ne ide u knjigu
                Assert.Null(ctx.RacUlazni.Find(idNedojavljen).IDKpiDet);

                // Reporting succeeds once. The second call on the same line returns false.
                Assert.True(new KPIHelper().Dojavi(izd.ID));
                Assert.False(new KPIHelper().Dojavi(izd.ID));
            }
        }

        [Fact]
        public void NeuspjeloKnjizenjeRacunaNeOstavljaStavkuKpi()
        {
            // A separate year, 2018, keeps this book apart from the 2019 one, which is in the same
            // database.
            var dat = new DateTime(2018, 6, 15);
            int idKpi, idPrazan, idRac;
            using (var ctx = new FenneLiaEntities())
            {
                var kpi = new Kpi { IDPod = 9999, Godina = 2018, KPISts = 0, NositeljDjelatnosti = "Obrt", Adresa = "Ulica 1", NazivDjelatnosti = "Trgovina", SysTime = DateTime.Now };
                ctx.Kpi.Add(kpi);
                ctx.SaveChanges();
                idKpi = kpi.ID;

                // račun bez stavaka (zbroj stavaka ne uspijeva) pa ispravan račun
                var p = ctx.Partner.Find(ctx.Pod.Find(9999).IDPartner);
                var racuni = new List<Rac>();
                for (int i = 1; i <= 2; i++)
                {
                    var rac = new Rac
                    {
                        IDPod = 9999, VS = 710, Godina = 2018, Broj = i, Prostor = "P1", Blagajna = 1, IDPartner_Racun = p.ID, IDPartner_Isporuka = p.ID,
                        IDDrz = p.IDDrz, IDVal = Cfg.Instance.PrimValID, NP = 3, DatIzrade = dat, DatIsporuke = dat, DatDospijeca = dat, SysTime = DateTime.Now
                    };
                    // Only the second invoice gets a line. The first has none, so summing its
                    // lines fails.
                    if (i == 2)
                        rac.RacDet.Add(new RacDet { IDRoba = idRoba, IDPorDet = idPorez25, KolRac = 1, PrimRac = 125, PrimPor = 25, SysTime = DateTime.Now });
                    ctx.Rac.Add(rac);
                    ctx.SaveChanges();
                    racuni.Add(rac);
                }
                idPrazan = racuni[0].ID;
                idRac = racuni[1].ID;
            }

            PdvTests.BezPoruka(() => new OBKPIPreuzimanje().TrfRacIFAToKpi(new DateTime(2018, 1, 1), new DateTime(2018, 12, 31), idKpi), new List<string>());

            using (var ctx = new FenneLiaEntities())
            {
                // A failed invoice leaves no book line, and the valid one after it is still booked
                // and linked both ways.
                Assert.False(ctx.KpiDet.Any(x => x.IDRac == idPrazan));
                Assert.Equal(ctx.Rac.Find(idRac).IDKpiDet, ctx.KpiDet.Single(x => x.IDRac == idRac).ID);
            }
        }
    }
}
