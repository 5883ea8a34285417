using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using FenneLia.Data;
using FenneLia.Data.Pivot;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Model;
using FenneLia.Processors;
using Xunit;

namespace FenneLia.Tests
{
    // Knjige PDV-a na novoj bazi (kao DatabaseTests), u vlastitom poduzeću 9997.
    [Collection("Baza")]
    public class PdvTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        /// <summary>
        /// Every row this class creates belongs to firm 9997, so the constructor can delete by
        /// IDPod without touching the seeded firm 9999.
        /// </summary>
        const int IDPod = 9997;
        /// <summary>
        /// One calendar month. IFA is dated on day 10 and UFA on day 15, so both fall inside the
        /// period that Period opens.
        /// </summary>
        static readonly DateTime Poc = new DateTime(2024, 5, 1), Zav = new DateTime(2024, 5, 31);

        int idPartnerHR, idPartnerDE, idRoba, idPorez25, idPorez13, idVal;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and first
        /// removes rows left by earlier tests.
        /// </summary>
        public PdvTests()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // Cfg is a shared singleton, so the firm and user set here stay in place for every
                // later test in the collection.
                Cfg.Instance.IDPod = IDPod;
                Cfg.Instance.IDUsr = ctx.Usr.Where(x => x.USR1 == "admin").First().ID;
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();

                // ostaci prethodnog pokretanja
                ctx.Database.ExecuteSqlCommand("DELETE FROM PdvDet WHERE IDPdv IN (SELECT ID FROM Pdv WHERE IDPod = " + IDPod + ")");
                ctx.Database.ExecuteSqlCommand("DELETE FROM Pdv WHERE IDPod = " + IDPod);
                ctx.Database.ExecuteSqlCommand("DELETE FROM PdvPer WHERE IDPod = " + IDPod);
                // In each pair the detail rows are deleted before their headers, so references
                // from the detail table never block the header delete.
                ctx.Database.ExecuteSqlCommand("DELETE FROM RacDet WHERE IDRac IN (SELECT ID FROM Rac WHERE IDPod = " + IDPod + ")");
                ctx.Database.ExecuteSqlCommand("DELETE FROM Rac WHERE IDPod = " + IDPod);
                ctx.Database.ExecuteSqlCommand("DELETE FROM RacUlazniDet WHERE IDRacUlazni IN (SELECT ID FROM RacUlazni WHERE IDPod = " + IDPod + ")");
                ctx.Database.ExecuteSqlCommand("DELETE FROM RacUlazni WHERE IDPod = " + IDPod);
                // Posting rules have no firm column. The first test adds one for book 11, so it is
                // dropped here to keep a rerun from finding two.
                ctx.Database.ExecuteSqlCommand("DELETE FROM PdvKontiranje WHERE PD = 11");

                // Firm 9999 must already exist in the fixture database. Its partner becomes both
                // the domestic customer and the new firm's own partner.
                Pod pod9999 = ctx.Pod.Find(9999);
                // Master data is created only once and reused on later runs. Only documents, VAT
                // records and periods are cleared above.
                if (ctx.Pod.Find(IDPod) == null)
                {
                    ctx.Pod.Add(new Pod { ID = IDPod, Naziv = "PDV test", IDPartner = pod9999.IDPartner, DigCertType = -1, OIB = "", SysTime = DateTime.Now });
                    ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "PDV1", Naziv = "Usluga", SysTime = DateTime.Now });
                    // The DE country makes this supplier's invoice an EU acquisition.
                    ctx.Partner.Add(new Partner { SIFF = "PDVDE", Naziv = "Kunde GmbH", OIB = "DE123456789", IDDrz = ctx.Drz.First(x => x.Kod2 == "DE").ID, SysTime = DateTime.Now });
                    ctx.SaveChanges();
                }
                idPartnerHR = pod9999.IDPartner;
                idPartnerDE = ctx.Partner.First(x => x.SIFF == "PDVDE").ID;
                idRoba = ctx.Roba.First(x => x.IDPod == IDPod).ID;
                // First matching rows are used. The tests depend only on the rates 25 and 13 with
                // PORTIP 1.
                idPorez25 = ctx.PorezDet.First(x => x.Stopa == 25 && x.PORTIP == 1).ID;
                idPorez13 = ctx.PorezDet.First(x => x.Stopa == 13 && x.PORTIP == 1).ID;
                idVal = Cfg.Instance.PrimValID;
            }
        }

        /// <summary>
        /// Saves a period for Poc..Zav with the given closing state, so its ID can be passed to the
        /// intake calls.
        /// </summary>
        PdvPer Period(FenneLiaEntities ctx, FlagZatvorenosti per)
        {
            var p = new PdvPer { IDPod = IDPod, DatPoc = Poc, DatZav = Zav, PER = (int)per, OtvPrimDat = DateTime.Now, OtvPrimIDUsr = Cfg.Instance.IDUsr, SysTime = DateTime.Now };
            ctx.PdvPer.Add(p);
            ctx.SaveChanges();
            return p;
        }

        // izlazni račun domaćem kupcu: 100 + 25 % i 200 + 13 %
        Rac IFA(FenneLiaEntities ctx)
        {
            // The header totals must match the lines: 125 + 226 = 351, with base 300 and tax 51.
            // All exchange rates are 1, so the Val, Prim and Sec amounts are equal.
            var r = new Rac { IDPod = IDPod, VS = (int)VSDoc.Racun, Broj = 7, Prostor = "PP1", Blagajna = 1, IDPartner_Racun = idPartnerHR, IDPartner_Isporuka = idPartnerHR,
                              DatIzrade = Poc.AddDays(9), DatIsporuke = Poc.AddDays(9), DatDospijeca = Poc.AddDays(24), IDDrz = Cfg.Instance.IDDrzHR, IDVal = idVal,
                              TecValIzn = 1, TecValJed = 1, TecValDat = Poc, TecSecIzn = 1, TecSecJed = 1, TecSecDat = Poc, FisDatLast = Poc,
                              ValRac = 351, PrimRac = 351, SecRac = 351, SysTime = DateTime.Now };
            r.RacDet.Add(new RacDet { Rbr = 1, IDRoba = idRoba, IDPorDet = idPorez25, PorStopa = 25, DocDat = Poc, ValIzn = 100, ValPor = 25, ValRac = 125, PrimPor = 25, PrimRac = 125, SysTime = DateTime.Now });
            r.RacDet.Add(new RacDet { Rbr = 2, IDRoba = idRoba, IDPorDet = idPorez13, PorStopa = 13, DocDat = Poc, ValIzn = 200, ValPor = 26, ValRac = 226, PrimPor = 26, PrimRac = 226, SysTime = DateTime.Now });
            ctx.Rac.Add(r);
            ctx.SaveChanges();
            return r;
        }

        // ulazni račun iz EU, knjiga 7 (stjecanje dobara): 1000 + 25 %
        RacUlazni UFA(FenneLiaEntities ctx)
        {
            // PD 7 selects book 7. Amounts: 1000 at 25 % gives tax 250 and total 1250.
            var r = new RacUlazni { IDPod = IDPod, VS = (int)VSDoc.RacunUlazni, Broj = "DE-42", IDPartner = idPartnerDE, PD = 7, VPD = 0,
                                    DatIzrade = Poc.AddDays(14), DatIsporuke = Poc.AddDays(14), DatDospijeca = Poc.AddDays(44), DatUrudzbiranja = Poc.AddDays(15),
                                    IDDrz = ctx.Partner.Find(idPartnerDE).IDDrz, IDVal = idVal, TecValIzn = 1, TecValJed = 1, TecValDat = Poc, TecSecIzn = 1, TecSecJed = 1, TecSecDat = Poc,
                                    ValOsn = 1000, ValPor = 250, ValRac = 1250, PrimOsn = 1000, PrimPor = 250, PrimRac = 1250, SysTime = DateTime.Now };
            r.RacUlazniDet.Add(new RacUlazniDet { Rbr = 1, IDRoba = idRoba, IDPorezDet = idPorez25, Stopa = 25, ValOsn = 1000, ValPor = 250, ValRac = 1250, PrimOsn = 1000, PrimPor = 250, PrimRac = 1250, SysTime = DateTime.Now });
            ctx.RacUlazni.Add(r);
            ctx.SaveChanges();
            return r;
        }

        // MessageBox.Show čeka korisnika: zatvara ga i pamti naslove
        internal static T BezPoruka<T>(Func<T> f, List<string> naslovi)
        {
            // A Forms timer ticks on the thread's message loop. A modal MessageBox runs its own
            // loop, so the tick fires while f is still blocked in Show.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // ToList takes a copy first, because Close removes the form from OpenForms during
                // the loop.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    naslovi.Add(frm.Text);
                    frm.Close();
                }
            };
            t.Start();
            // The timer is stopped even when f throws, so it never closes dialogs in a later test.
            try { return f(); }
            finally { t.Stop(); t.Dispose(); }
        }

        [Fact]
        public void ZaprimanjeUKnjiguPoStopamaIKontiranju()
        {
            int idKonto;
            PdvPer per;
            int idRac, idUfa;
            using (var ctx = new FenneLiaEntities())
            {
                per = Period(ctx, FlagZatvorenosti.Otvoren);
                idRac = IFA(ctx).ID;
                idUfa = UFA(ctx).ID;
                // Account 220 is posted only for rate 25 in book 11. Rate 13 has no rule, so its
                // detail gets IDKonto 0.
                idKonto = ctx.Konto.First(x => x.Konto1 == "220").ID;
                ctx.PdvKontiranje.Add(new PdvKontiranje { PD = 11, IDPorezDet = idPorez25, IDKonto = idKonto, SysTime = DateTime.Now });
                ctx.SaveChanges();
            }

            var pp = new PDVPreuzimanje();
            var primljeni = new List<string>();
            pp.RecoredProcessed += (s, e) => primljeni.Add(e.Msg);
            Assert.True(pp.ZaprimiIFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            Assert.True(pp.ZaprimiUFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            // već zaprimljeni se ne zaprimaju ponovo
            Assert.True(pp.ZaprimiIFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            // Only two messages are expected: the repeated IFA call reports nothing. A sale is
            // reported as Broj/Prostor/Blagajna.
            Assert.Equal(new[] { "7/PP1/1", "DE-42" }, primljeni);

            using (var ctx = new FenneLiaEntities())
            {
                Pdv ira = ctx.Pdv.Single(x => x.IDPod == IDPod && x.VS == (int)VSDoc.Racun);
                Assert.Equal(ira.ID, ctx.Rac.Find(idRac).IDPdv);
                Assert.Equal(11, ira.PD);
                Assert.Equal(per.ID, ira.IDPdvPer);
                // DatUpis is the period start that was passed in, not the invoice date.
                Assert.Equal(Poc, ira.DatUpis);
                Assert.Equal((int)IPD.Dojavljen, ira.IPD);
                Assert.Equal(300m, ira.PrimOsn);
                Assert.Equal(51m, ira.PrimPor);
                // Sorted by rate descending, so the expected arrays read 25, then 13.
                var det = ira.PdvDet.OrderByDescending(x => x.PorStopa).ToList();
                Assert.Equal(new[] { 25m, 13m }, det.Select(x => x.PorStopa));
                Assert.Equal(new[] { 100m, 200m }, det.Select(x => x.PrimOsn));
                Assert.Equal(new[] { idKonto, 0 }, det.Select(x => x.IDKonto));

                // stjecanje iz EU: knjiga 7 i obveza primatelja u knjizi 17
                var ura = ctx.Pdv.Where(x => x.IDPod == IDPod && x.VS == (int)VSDoc.RacunUlazni).OrderBy(x => x.RB).ToList();
                // One incoming invoice gives two VAT records ordered by RB. Only the book 7 record
                // is linked back to the invoice.
                Assert.Equal(new[] { 7, 17 }, ura.Select(x => x.PD));
                Assert.All(ura, x => Assert.Equal(250m, x.PrimPor));
                Assert.Equal(ura[0].ID, ctx.RacUlazni.Find(idUfa).IDPdv);
            }
        }

        // izlazni račun (dvije stope) i ulazni račun iz EU (dojavljen) zaprimljeni u knjige PDV-a otvorenog perioda
        int Zaprimi()
        {
            PdvPer per;
            int idRac;
            using (var ctx = new FenneLiaEntities())
            {
                per = Period(ctx, FlagZatvorenosti.Otvoren);
                idRac = IFA(ctx).ID;
                UFA(ctx).IDOK = 1;
                ctx.SaveChanges();
            }
            var pp = new PDVPreuzimanje();
            Assert.True(pp.ZaprimiIFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            Assert.True(pp.ZaprimiUFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            return idRac;
        }

        /// <summary>
        /// ShowReport fills PV.DataSource, so a real pivot control is needed. The range runs from
        /// Poc to tomorrow, which covers the May 2024 documents and anything dated today.
        /// </summary>
        static DataTable Analiza(SrcPivot src)
        {
            src.PV = new PivotGridControl();
            src.PV.CreateControl();
            src.ShowReport(new RunArgs { From = Poc, To = DateTime.Today.AddDays(1) });
            return (DataTable)src.PV.DataSource;
        }

        /// <summary>
        /// The cast throws if any cell is DBNull or not a decimal.
        /// </summary>
        static decimal Zbroj(DataTable t, string stupac) => t.Rows.Cast<DataRow>().Sum(r => (decimal)r[stupac]);

        // Analize prodaje, nabave, PDV-a i novca (pogledi vwPivot*): sve se izvode, zbrojevi su zbrojevi dokumenata
        [Fact]
        public void AnalizeIzPogledaBaze()
        {
            Zaprimi();
            // Every concrete SrcPivot in the assembly is run. A new analysis whose view fails will
            // also break this test.
            var analize = typeof(SrcPivot).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SrcPivot)) && !t.IsAbstract)
                .ToDictionary(t => t.Name, t => Analiza((SrcPivot)Activator.CreateInstance(t)));

            Assert.Equal(new[] { 125m, 226m }, analize["SrcPRRacRob"].Rows.Cast<DataRow>().Select(r => (decimal)r["PrimRac"]).OrderBy(x => x));
            Assert.Equal(351m, Zbroj(analize["SrcPRRacPar"], "PrimRac"));
            Assert.Equal(51m, Zbroj(analize["SrcPRRacPar"], "PrimPor"));
            Assert.Equal(1250m, Zbroj(analize["SrcNBRacPar"], "PrimRac"));
            Assert.Equal(1000m, Zbroj(analize["SrcNBRacRob"], "PrimOsn"));
            // knjiga 11 (isporuke) te 7 i 17 (stjecanje iz EU i obveza primatelja)
            DataTable pdv = analize["SrcPDPdv"];
            // Base 300 from book 11 plus 1000 each from books 7 and 17 gives 2300. Tax 51 + 250 +
            // 250 gives 551.
            Assert.Equal(300m + 1000m + 1000m, Zbroj(pdv, "PrimOsn"));
            Assert.Equal(51m + 250m + 250m, Zbroj(pdv, "PrimPor"));
            // No payments exist, so the money analysis returns no rows.
            Assert.Empty(analize["SrcNOPromet"].Rows);
        }

        // Pregled stavaka analize prodaje (DrillDownPRRac): redak analize vodi na svoj račun
        [Fact]
        public void PregledStavakaAnalizeProdaje()
        {
            int idRac = Zaprimi();
            var src = new SrcPRRacPar();
            var gc = new GridControl { DataSource = Analiza(src).DefaultView };
            var gv = new GridView { GridControl = gc };
            gc.MainView = gv;
            gv.PopulateColumns();
            // The drill-down reads the focused row. Row 0 is the only partner row.
            gv.FocusedRowHandle = 0;

            // GetData replaces the grid's DataSource with the invoice rows behind the focused row.
            src.DrillDownSources[0].GetData(gv);

            DataRow rac = Assert.Single(((DataTable)gc.DataSource).Rows.Cast<DataRow>());
            Assert.Equal(idRac, Convert.ToInt32(rac["IDRac"]));
            Assert.Equal(351m, rac["PrimRac"]);
        }

        // Izvještaj Knjiga izlaznih računa (PR009R): pogled vwPR_KnjigaIFA s uvjetima parametara; svi izvještaji čitaju svoje poglede
        [Fact]
        public void IzvjestajKnjigaIzlaznihRacuna()
        {
            using (var ctx = new FenneLiaEntities())
                IFA(ctx);
            // IDPod is bounded to 9997 on both sides and the date to May, and WhereBuilder turns
            // this into the WHERE clause.
            var pars = new List<RepPar> { new RepPar { TYP = "int", FLDID = "IDPod" }, new RepPar { TYP = "date", FLDID = "DatIsporuke" } };
            pars[0].From.Val = pars[0].To.Val = IDPod;
            pars[1].From.Val = Poc;
            pars[1].To.Val = Zav;
            var sort = new Dictionary<string, ModelLocal.RepParamFromScreen> { { "Sort", new ModelLocal.RepParamFromScreen { Value = "NazivPartnera" } } };

            // No intake into the VAT books happens before this query, yet exactly one row is
            // expected.
            var knjiga = (DataTable)new Reports.Sources.PR_KnjigaIFA().GetData("SELECT * FROM vwPR_KnjigaIFA " + new WhereBuilder().Build(pars), sort);

            DataRow r = Assert.Single(knjiga.Rows.Cast<DataRow>());
            Assert.Equal(7, Convert.ToInt32(r["Broj"]));
            Assert.Equal(new[] { 300m, 51m, 351m }, new[] { (decimal)r["PrimOsn"], (decimal)r["PrimPor"], (decimal)r["PrimRac"] });
            using (var ctx = new FenneLiaEntities())
            {
                // Smoke check of every report: each Sn = 1 parameter names a view and a field. The
                // query only has to run; it need not return rows.
                foreach (ReportParam p in ctx.ReportParam.Where(x => x.Sn == 1).ToList())
                {
                    var rep = (ReportBase)Activator.CreateInstance(typeof(Cfg).Assembly.GetType(ctx.Report.Find(p.IDReport).Class));
                    Assert.NotNull(rep.GetDataGeneric("SELECT * FROM " + p.Table + " WHERE " + p.FieldID + " IS NOT NULL"));
                }
            }
        }

        // e-Prijava (PDVCalc.CreatePDV): obrasci PDV, PDV-S, ZP i URA iz pogleda vwPDV_Prijava_* s iznosima knjige
        [Fact]
        public void EPrijavaIzKnjigePdv()
        {
            Zaprimi();
            string dir = Path.Combine(Path.GetTempPath(), "FenneLiaEPorezna");
            Directory.CreateDirectory(dir);
            // The output folder is read from the cached option, so it is changed in the cache
            // rather than in the database.
            Cfg.Instance.Cache.Opc.First(x => x.ID == "PD_EPoreznaDir").Val = dir;
            Cfg.Instance.PodName = "PDV test";
            Cfg.Instance.IDPartnerPod = idPartnerHR;
            var meta = new PDVData.Data.MetaData("PDV", Poc, Zav);
            var greske = new List<string>();
            // Any modal message during creation is closed and its title collected. An empty list
            // means no warning or error was shown.
            BezPoruka(() => { new PDVData.PDVCalc().CreatePDV(meta, new List<PDVTipDok> { PDVTipDok.PDV, PDVTipDok.PDV_S, PDVTipDok.PDV_ZP, PDVTipDok.URA }); return 0; }, greske);
            Assert.Empty(greske);

            // File names are built from the firm name, the period as yyyyMM and the form name.
            string osnova = Path.Combine(dir, "PDV test_202405_");
            XElement pdv = XDocument.Load(osnova + "PDV.xml").Root;
            Func<XElement, string, XElement> el = (e, ime) => e.Descendants().First(x => x.Name.LocalName == ime);
            Func<string, decimal[]> podatak = ime => new[] { (decimal)el(el(pdv, ime), "Vrijednost"), (decimal)el(el(pdv, ime), "Porez") };
            // isporuke po stopama 13 % i 25 % (knjiga 11), stjecanje iz EU (17) i pretporez (7)
            Assert.Equal(new[] { 200m, 26m }, podatak("Podatak202"));
            Assert.Equal(new[] { 100m, 25m }, podatak("Podatak203"));
            Assert.Equal(new[] { 1000m, 250m }, podatak("Podatak207"));
            Assert.Equal(new[] { 1000m, 250m }, podatak("Podatak307"));
            // 1300 = 300 from book 11 plus 1000 from the EU acquisition.
            Assert.Equal(1300m, (decimal)el(pdv, "Podatak000"));
            XElement s = XDocument.Load(osnova + "PDV_S.xml").Root;
            // The partner's VAT ID DE123456789 appears here without its country prefix.
            Assert.Equal("123456789", el(s, "PDVID").Value);
            Assert.Equal(1000m, (decimal)el(el(s, "Isporuka"), "I1"));
            Assert.True(File.Exists(osnova + "PDV_ZP.xml"));
            Assert.True(File.Exists(osnova + "Popis URA.xml"));
        }

        [Fact]
        public void ZakljucenPeriodNePrimaNitiMijenjaStavke()
        {
            PdvPer per;
            int idRac;
            using (var ctx = new FenneLiaEntities())
            {
                // In a fully closed period GetPeriod finds nothing and intake is refused.
                per = Period(ctx, FlagZatvorenosti.ZatvorenPotpuno);
                idRac = IFA(ctx).ID;
            }

            var pp = new PDVPreuzimanje();
            Assert.Null(pp.GetPeriod(Poc));
            Assert.False(pp.ZaprimiIFA(Poc, Zav, per.DatPoc, new ModelLocal.MenuItem(), per.ID, PDVZaprimanjeNacin.OtvoriPeriod));
            using (var ctx = new FenneLiaEntities())
            {
                Assert.Null(ctx.Rac.Find(idRac).IDPdv);
                Assert.False(ctx.Pdv.Any(x => x.IDPod == IDPod));

                // period otvoren ponovo (nakon prvog prolaza): račun ide u njega
                ctx.PdvPer.Find(per.ID).PER = (int)FlagZatvorenosti.ZatvorenNakonPrvogProlaza;
                ctx.SaveChanges();
            }
            // After the state change the same period is found again.
            Assert.Equal(per.ID, pp.GetPeriod(Poc).ID);
            using (var ctx = new FenneLiaEntities())
                Assert.True(pp.IFAToPdv(ctx, ctx.Rac.Find(idRac), per.DatPoc, per.ID));

            int idPdv;
            using (var ctx = new FenneLiaEntities())
            {
                idPdv = ctx.Pdv.Single(x => x.IDPod == IDPod).ID;
                // Closing the period fully again is what makes the record read-only below.
                ctx.PdvPer.Find(per.ID).PER = (int)FlagZatvorenosti.ZatvorenPotpuno;
                ctx.SaveChanges();
            }

            // stavka zaključenog perioda: uređivanje i brisanje se odbijaju
            var naslovi = new List<string>();
            using (var frm = new PDVEditStavke { EditMode = FormEditMode.Edit, IDRec = idPdv, MainForm = new Form() })
            {
                frm.LoadRecord();
                Assert.True(frm.IsReadoOnly);
                Assert.False(BezPoruka(() => frm.SaveRecord(), naslovi));
            }
            Assert.Equal(0, BezPoruka(() => new SrcPdv().Delete(idPdv), naslovi));
            // Two titles: one from the refused save and one from the refused delete.
            Assert.Equal(2, naslovi.Count);
            using (var ctx = new FenneLiaEntities())
            {
                // Both rate lines and the invoice link must survive.
                Assert.Equal(2, ctx.PdvDet.Count(x => x.IDPdv == idPdv));
                Assert.Equal(idPdv, ctx.Rac.Find(idRac).IDPdv);
            }
        }

        // prvo otvaranje PDV perioda (mjesečni obračun) otvara tekući mjesec
        [Fact]
        public void PrviPeriodJeTekuciMjesec()
        {
            try
            {
                // OtvoriPeriod is private, so it is called by reflection. Its exceptions arrive
                // wrapped in TargetInvocationException.
                typeof(PDVPeriod).GetMethod("OtvoriPeriod", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new PDVPeriod(), null);
            }
            catch (TargetInvocationException ex) when (ex.InnerException is FileNotFoundException)
            {
                // nakon spremanja prikaz uzima slike statusa iz mape Graphics pokrenutog programa, koju testni proces nema
            }

            using (var ctx = new FenneLiaEntities())
            {
                // Single works because the constructor removed all periods of this firm, leaving
                // only the one just opened.
                PdvPer per = ctx.PdvPer.Single(x => x.IDPod == IDPod);
                var poc = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal(poc, per.DatPoc);
                // First of the next month minus one day, e.g. 1 May gives 31 May.
                Assert.Equal(poc.AddMonths(1).AddDays(-1), per.DatZav);
            }
        }
    }
}
