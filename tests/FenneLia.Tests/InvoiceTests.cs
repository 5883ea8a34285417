using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using FenneLia.ERac;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.Processors;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace FenneLia.Tests
{
    // Računi, ponude i radni nalozi kroz programske klase (RacHelper, Processors, Fiskalizacija, ERac.Mapper)
    // na bazi fennelia_test, fiskalizacija prema zamjeni CIS-a (stubs/CisService) s testnim certifikatom.
    [Collection("Baza")]
    public class InvoiceTests : IClassFixture<InvoiceTests.Okolina>
    {
        public class Okolina : IDisposable
        {
            public CisService.Servis Cis;

            public Okolina()
            {
                using (var ctx = new FenneLiaEntities())
                {
                    ctx.Database.Initialize(false);
                }
                Cfg.Instance.IDPod = 9999;
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();
                // ravnanje u SK i PDV ovdje ne
                Cfg.Instance.Cache.Opc.First(x => x.ID == "InvoiceAutomaticSK").Val = "False";
                Cfg.Instance.Cache.Opc.First(x => x.ID == "InvoiceAutomaticVAT").Val = "False";
                using (var ctx = new FenneLiaEntities())
                {
                    Cfg.Instance.IDUsr = ctx.Usr.First(x => x.USR1 == "admin").ID;
                    Cfg.Instance.IDPartnerPod = ctx.Pod.Find(9999).IDPartner;
                }
                Cfg.Instance.OIBPod = "12345678901";
                Cfg.Instance.OIBUsr = "98765432106";
                Cfg.Instance.TIPPDV = Enums.TIPPDV.Ima_PDV_R1;
                Cfg.Instance.CertType = Enums.CertType.Test;
                // The test certificate is loaded from Data under the test output folder, with the
                // key marked exportable. The ZKI check below signs with its private key.
                Cfg.Instance.Cert = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "fiskal-test.pfx"), "test",
                    X509KeyStorageFlags.Exportable);

                // zamjena CIS-a na adresi CisUrlTest iz App.config (kao u programu); ako je adresa zauzeta, odgovara zamjena istodobnog pokretanja testova
                Cis = new CisService.Servis(new Uri(ConfigurationManager.AppSettings["CisUrlTest"]).Port);
                // Dispose also runs when Start failed and the port belongs to another run.
                try
                {
                    Cis.Start();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is System.Net.Sockets.SocketException)
                {
                }
            }

            public void Dispose()
            {
                Cis.Dispose();
            }
        }

        static int PorDet(decimal stopa)
        {
            // First throws if no rate with PORTIP 1 has this percentage.
            return Cfg.Instance.Cache.Por.Values.First(x => x.Stopa == stopa && x.PORTIP == 1).IDPorDet;
        }

        static int NoviPartner(FenneLiaEntities ctx, string oib)
        {
            // Partner B200 is the template for class, country, type and sector.
            var p = ctx.Partner.First(x => x.SIFF == "B200");
            // SIFF is "K" plus the OIB from index 6. "11111111119" gives "K11119". Each test
            // passes a different OIB, so codes do not repeat.
            var n = new Partner
            {
                SIFF = "K" + oib.Substring(6), Naziv = "Kupac " + oib, NazivKratki = "Kupac", IDKlas = p.IDKlas, IAKT = 1, Ulica = "Ilica 1",
                Mjesto = "Zagreb", PTT = "10000", PTTNaziv = "Zagreb", IDDrz = p.IDDrz, IDOrg = 0, OIB = oib, TIP = p.TIP, TIPPDV = 1, RACPOR = 1,
                SEKTOR = p.SEKTOR, ERACPAR = 1, Napomena = "", URL = "", Email = "kupac@example.com", SysTime = DateTime.Now
            };
            ctx.Partner.Add(n);
            ctx.SaveChanges();
            return n.ID;
        }

        static Roba NovaRoba(FenneLiaEntities ctx, string ident, decimal cijena, decimal stopa)
        {
            // Uses the first JM unit from the cache.
            var r = new Roba { IDPod = 9999, IDENT = ident, Naziv = "Artikl " + ident, JM = Cfg.Instance.Cache.Ozn["JM"].First().ID, SysTime = DateTime.Now };
            ctx.Roba.Add(r);
            ctx.SaveChanges();
            var kat = ctx.Kat.First(x => x.IDPod == 9999 && x.UVJPOR == 1);
            // The price condition is dated yesterday, so it is already in force today.
            ctx.Uvj.Add(new Uvj { IDPod = 9999, IDKat = kat.ID, IDRoba = r.ID, Datum = DateTime.Today.AddDays(-1), Cijena = cijena, RabatPosto = 0,
                IDPorezDet = PorDet(stopa), SysTime = DateTime.Now });
            ctx.SaveChanges();
            return r;
        }

        static RacDet Stavka(int idRoba, decimal kol, decimal cijena, decimal rabat, decimal stopa)
        {
            return new RacDet { IDRoba = idRoba, KolRac = kol, Cijena = cijena, RabStopa = rabat, IDPorDet = PorDet(stopa), DocDat = new DateTime(1900, 1, 1),
                TarBroj = "", TarOznaka = "", Napomena = "", SysTime = DateTime.Now };
        }

        [Fact]
        public void RacHelper_IznosiIPdvPoStopama()
        {
            var rac = new Rac { TIPPDV = 1, RACPOR = 1 };
            rac.RacDet.Add(Stavka(1, 1, 0.10M, 0, 25));
            rac.RacDet.Add(Stavka(1, 1, 0.10M, 0, 25));
            rac.RacDet.Add(Stavka(1, 1, 0.10M, 0, 25));
            rac.RacDet.Add(Stavka(1, 2, 10.00M, 10, 13));
            // Only the context is given. The other arguments are null here.
            var rh = new RacHelper(null, null, new FenneLiaEntities(), null);

            rh.RecalcRac(rac);

            // PDV se zaokružuje po stopi (3 x 0,025 -> 0,08), razlika ide na stavku
            Assert.Equal(0.08M, rac.RacDet.Where(x => x.PorStopa == 25).Sum(x => x.ValPor));
            Assert.Equal(2.34M, rac.RacDet.Single(x => x.PorStopa == 13).ValPor);
            Assert.Equal(2.00M, rh.Totals.Rab);
            Assert.Equal(2.42M, rh.Totals.Por);
            Assert.Equal(20.72M, rac.ValRac);
            // Line numbers are given in the order lines were added.
            Assert.Equal(new[] { 1, 2, 3, 4 }, rac.RacDet.Select(x => x.Rbr));
        }

        [Fact]
        public void RacHelper_ObveznikIzvanSustavaPdva_BezPoreza()
        {
            // Without VAT the rate is moved to a PORTIP 0 entry and tax is 0, so the total is 2 ×
            // 10.00 = 20.00.
            var rac = new Rac { TIPPDV = (int)Enums.TIPPDV.Nema_PDV_R0, RACPOR = 1 };
            rac.RacDet.Add(Stavka(1, 2, 10.00M, 0, 25));
            var rh = new RacHelper(null, null, new FenneLiaEntities(), null);

            rh.RecalcRac(rac);

            Assert.Equal(0M, rac.RacDet[0].ValPor);
            Assert.Equal(0, Cfg.Instance.Cache.Por[rac.RacDet[0].IDPorDet].PORTIP);
            Assert.Equal(20.00M, rac.ValRac);
        }

        [Fact]
        public void RacHelper_UpisaniIznosRabataOstajeNakonIzracuna()
        {
            var rac = new Rac { TIPPDV = 1, RACPOR = 1 };
            RacDet d = Stavka(1, 1, 200.00M, 0, 25);
            rac.RacDet.Add(d);
            var rh = new RacHelper(null, null, new FenneLiaEntities(), null);

            // upisan iznos rabata 25,00 na 200,00: stopa 12,50 %, ponovni izračun po stopi zadržava iznos
            d.ValRab = 25M;
            // In amount mode the rate follows from the amount: 25 / 200 = 12.50%.
            rh.RecalcLine(d, CalcType.RabatIznos, rac);
            Assert.Equal(12.50M, d.RabStopa);
            rh.RecalcRac(rac);
            Assert.Equal(25.00M, d.ValRab);
        }

        /// <summary>
        /// Offer lines: 2 × 50.00 at 25% with rabat1 off, and 100.00 less 10% at 13%. With rabat1 =
        /// 0: 100 + 25 + 90 + 11.70 = 226.70.
        /// </summary>
        int NovaPonuda(FenneLiaEntities ctx, int idPartner, Roba r1, Roba r2, decimal rabat1 = 0)
        {
            var p = new Rac
            {
                IDPod = 9999, VS = (int)Enums.VSDoc.Ponuda, Godina = DateTime.Today.Year, Broj = 1, Prostor = "Ponuda", Blagajna = 0,
                IDPartner_Isporuka = idPartner, IDPartner_Racun = idPartner, DatIzrade = DateTime.Now, DatIsporuke = DateTime.Today,
                DatDospijeca = DateTime.Today.AddDays(15), Rok = 15, IDDrz = Cfg.Instance.IDDrzHR, IDVal = Cfg.Instance.PrimValID, VRK = RacHelper.VRK,
                TecValDat = DateTime.Today, TecValJed = 1, TecValIzn = 1, TecSecDat = DateTime.Today, TecSecJed = 1, TecSecIzn = 1,
                NP = (int)Enums.NacinPlacanja.TransakcijskiRacun, Model = "", Poziv = "", Napomena = "", TIPPDV = 1, RACPOR = 1, FisDatLast = DateTime.Now,
                FisJIR = "", FisZKod = "", FisOIB_Op = "", FisOIB_Pod = "", FisErr = "", Doc_Nas = "", Doc_Vas = "", SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
            p.RacDet.Add(Stavka(r1.ID, 2, 50.00M, rabat1, 25));
            p.RacDet.Add(Stavka(r2.ID, 1, 100.00M, 10, 13));
            var rh = new RacHelper(null, null, ctx, null);
            rh.RecalcRac(p);
            // Currency totals come from the totals just computed, so this must follow RecalcRac.
            rh.AddCurrencyTotals(p, p.DatIzrade);
            ctx.Rac.Add(p);
            ctx.SaveChanges();
            return p.ID;
        }

        [Fact]
        public void PonudaPostajeFiskaliziraniRacun()
        {
            int idPonuda;
            using (var ctx = new FenneLiaEntities())
            {
                int idPartner = NoviPartner(ctx, "11111111119");
                idPonuda = NovaPonuda(ctx, idPartner, NovaRoba(ctx, "P1", 50, 25), NovaRoba(ctx, "P2", 100, 13));
            }

            // The offer and the new invoice point at each other through Veza_IDDoc.
            new PonudaToRacun().MakeRacun(idPonuda);

            using (var ctx = new FenneLiaEntities())
            {
                Rac ponuda = ctx.Rac.Find(idPonuda);
                Rac r = ctx.Rac.Find(ponuda.Veza_IDDoc);
                Assert.Equal((int)Enums.RacunStatus.PonudaPretvorenaURacun, ponuda.RACSTS);
                Assert.Equal((int)Enums.VSDoc.Racun, r.VS);
                Assert.Equal(idPonuda, r.Veza_IDDoc);
                Assert.Equal(226.70M, r.ValRac); // 100 + 25 PDV, 90 + 11,70 PDV
                Assert.Equal(2, r.RacDet.Count);
                Assert.Equal("PP1", r.Prostor);
                // fiskalizacija kroz Helper/Fiskalizacija.cs: JIR od CIS-a, ZKI iz podataka računa
                Assert.Equal((int)Enums.FisStatus.Fiskaliziran, r.FISTS);
                Assert.True(Guid.TryParse(r.FisJIR, out _));
                // Fields are joined with no separators: company OIB, issue time, number, premise,
                // device 1, and the amount with a dot decimal.
                Assert.Equal(Zki("12345678901" + r.DatIzrade.ToString("dd.MM.yyyy HH:mm:ss") + r.Broj + "PP1" + "1" + "226.70"), r.FisZKod);
            }
        }

        // zaštitni kod po javnom algoritmu porezne uprave: RSA-SHA1 potpis spojenih podataka, MD5 potpisa, heksadecimalno
        static string Zki(string podaci)
        {
            // Input bytes are ASCII, signed with RSA-SHA1 and PKCS#1 padding.
            byte[] potpis = Cfg.Instance.Cert.GetRSAPrivateKey().SignData(Encoding.ASCII.GetBytes(podaci), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            using (var md5 = MD5.Create())
            {
                // MD5 gives 16 bytes, so the code is 32 lower-case hex digits.
                return string.Concat(md5.ComputeHash(potpis).Select(b => b.ToString("x2")));
            }
        }

        [Fact]
        public void RadniNalogPostajeRacun_SamoStavkeNaTeretKorisnika()
        {
            int idRadNal;
            using (var ctx = new FenneLiaEntities())
            {
                int idPartner = NoviPartner(ctx, "22222222228");
                Roba r1 = NovaRoba(ctx, "R1", 40, 25), r2 = NovaRoba(ctx, "R2", 10, 5);
                var rn = new RadNal
                {
                    IDPod = 9999, VS = 500, Broj = 1, RNSTS = (int)Enums.RNSTS.Rijesen, IDPartner_RadniNalog = idPartner, IDPartner_Isporuka = idPartner,
                    IDRoba = r1.ID, DatDokumenta = DateTime.Today, DatIsporuke = DateTime.Today, IDVal = Cfg.Instance.PrimValID, NP = 3, VRK = RacHelper.VRK,
                    TecValDat = DateTime.Today, TecValJed = 1, TecValIzn = 1, TecSecDat = DateTime.Today, TecSecJed = 1, TecSecIzn = 1,
                    PrijavaKvaraDet = "", DatPrijava = DateTime.Now, Prijava_Opis = "", ZavrsniOpis = "Popravak", RnBrSer = "", SysTime = DateTime.Now
                };
                // The customer line is 2 × 40 = 80. The warranty line of 10 is left off, and 80
                // plus 25% is 100.00.
                rn.RadNalDet.Add(new RadNalDet { Rbr = 1, DatServisa = DateTime.Today, IDRoba = r1.ID, KolDoc = 2, Cijena = 40, ValIzn = 80,
                    TRO_SERVIS = (int)Enums.TRO_SERVIS.Na_teret_korisnika, Napomena = "", SysTime = DateTime.Now });
                rn.RadNalDet.Add(new RadNalDet { Rbr = 2, DatServisa = DateTime.Today, IDRoba = r2.ID, KolDoc = 1, Cijena = 10, ValIzn = 10,
                    TRO_SERVIS = (int)Enums.TRO_SERVIS.Na_teret_jamstva, Napomena = "", SysTime = DateTime.Now });
                ctx.RadNal.Add(rn);
                ctx.SaveChanges();
                idRadNal = rn.ID;
            }

            new RadniNalogToRacun().MakeRacun(idRadNal);

            using (var ctx = new FenneLiaEntities())
            {
                RadNal rn = ctx.RadNal.Find(idRadNal);
                Rac r = ctx.Rac.Find(rn.IDRac);
                Assert.Equal((int)Enums.RNSTS.Fakturiran, rn.RNSTS);
                Assert.Equal(idRadNal, r.IDRadNal);
                Assert.Equal(100.00M, r.ValRac); // samo stavka na teret korisnika, PDV 25 % iz cjenika
                Assert.Equal(25M, r.RacDet.Single().PorStopa);
            }
        }

        [Fact]
        public void StornoNaIzabranomNaplatnomUredaju()
        {
            int idPonuda;
            using (var ctx = new FenneLiaEntities())
            {
                idPonuda = NovaPonuda(ctx, NoviPartner(ctx, "44444444442"), NovaRoba(ctx, "S1", 50, 25), NovaRoba(ctx, "S2", 100, 13));
            }
            new PonudaToRacun().MakeRacun(idPonuda);

            using (var ctx = new FenneLiaEntities())
            {
                // storno kao u listi računa (TableListRac): na naplatnom uređaju izabranom u alatnoj traci, ovdje PP1/2
                Blagajna b2 = ctx.Blagajna.Single(x => x.IDPod == 9999 && x.BrojBlagajne == 2);
                int idRac = ctx.Rac.Find(idPonuda).Veza_IDDoc.Value;
                // AsNoTracking keeps edits to s off the stored invoice, so s can be issued as a
                // new document.
                Rac s = ctx.Rac.Include("RacDet").AsNoTracking().First(x => x.ID == idRac);
                s.VS = (int)Enums.VSDoc.RacunStorno;
                foreach (RacDet d in s.RacDet)
                {
                    // Negative quantities make every total negative: −226.70.
                    d.KolRac = -d.KolRac;
                }
                PonudaToRacun.NoviRacun(s);

                // Issued on register 2. The premise stays PP1 and only the register changes.
                PonudaToRacun.Izdaj(ctx, s, b2.ID);

                Assert.Equal("PP1", s.Prostor);
                Assert.Equal(2, s.Blagajna);
                Assert.Equal(b2.ID, s.IDBlagajna);
                Assert.Equal(-226.70M, s.ValRac);
            }
        }

        [Fact]
        public void ERacun_MapiranjeSpremljenogRacuna()
        {
            int idPonuda;
            using (var ctx = new FenneLiaEntities())
            {
                idPonuda = NovaPonuda(ctx, NoviPartner(ctx, "33333333337"), NovaRoba(ctx, "E1", 50, 25), NovaRoba(ctx, "E2", 100, 13));
            }
            new PonudaToRacun().MakeRacun(idPonuda);
            int id = new FenneLiaEntities().Rac.Find(idPonuda).Veza_IDDoc.Value;

            var inv = new Mapper().Map(id);

            using (var ctx = new FenneLiaEntities())
            {
                Rac r = ctx.Rac.Find(id);
                Assert.Equal(Data.SrcRac.FisklaniBroj(r), inv.ID.Value);
                Assert.Equal("33333333337", inv.AccountingCustomerParty.Party.EndpointID.Value);
                Assert.Equal(2, inv.InvoiceLine.Length);
                Assert.Equal(226.70M, inv.LegalMonetaryTotal.PayableAmount.Value);
                // 25% of 100.00 plus 13% of 90.00: 25.00 + 11.70.
                Assert.Equal(25.00M + 11.70M, inv.TaxTotal.Sum(t => t.TaxAmount.Value));
            }
        }

        [Fact]
        public void ERacun_SvakaStavkaNosiSamoSvojPopust()
        {
            int idPonuda;
            using (var ctx = new FenneLiaEntities())
            {
                idPonuda = NovaPonuda(ctx, NoviPartner(ctx, "55555555551"), NovaRoba(ctx, "D1", 50, 25), NovaRoba(ctx, "D2", 100, 13), 20);
            }
            new PonudaToRacun().MakeRacun(idPonuda);
            int id = new FenneLiaEntities().Rac.Find(idPonuda).Veza_IDDoc.Value;

            var inv = new Mapper().Map(id);

            // popust 20 % na 100,00 i 10 % na 100,00
            Assert.Equal(new[] { 20.00M }, inv.InvoiceLine.Single(x => x.ID.Value == "1").AllowanceCharge.Select(a => a.Amount.Value));
            Assert.Equal(new[] { 10.00M }, inv.InvoiceLine.Single(x => x.ID.Value == "2").AllowanceCharge.Select(a => a.Amount.Value));
        }
    }
}
