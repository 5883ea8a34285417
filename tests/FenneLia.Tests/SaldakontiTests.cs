/*
 * Tests open-items accounting on a database rebuilt by the Baza fixture. Invoices are transferred
 * into open items, a bank statement file is written and loaded, payments are matched to partners,
 * and items are closed automatically and the closings deleted. Bulk card payments are split across
 * invoices, and the partner summary and statutory interest are computed. NoviPartner and NoviRacun
 * write fresh partners and invoices, Uplata and Izvod produce statement files, and StavkaRacuna
 * rereads an invoice's open item. The static counter rbr keeps codes and invoice and statement
 * numbers distinct across tests sharing the one database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BankovniIzvadak.ModelIzvadak;
using BankovniIzvadak.Processors;
using FenneLia.Forms;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Processors;
using Xunit;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace FenneLia.Tests
{
    // Saldakonti na bazi fennelia_test: računi u otvorene stavke, izvod, zatvaranje, kamata
    [Collection("Baza")]
    public class SaldakontiTests : IClassFixture<SaldakontiTests.Baza>
    {
        /// <summary>
        /// Created once for this class: it drops the database if present, builds it again through
        /// the configured initializer, loads the cache and then sets company and user in
        /// Cfg.Instance.
        /// </summary>
        public class Baza
        {
            public Baza()
            {
                using (var ctx = new FenneLiaEntities())
                {
                    if (ctx.Database.Exists())
                        ctx.Database.Delete();
                }
                using (var ctx = new FenneLiaEntities())
                    ctx.Database.Initialize(false);
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();
                Cfg.Instance.IDPod = 9999;
                Cfg.Instance.IDUsr = 1;
                Cfg.Instance.ButtonImages = new ImageList();
            }
        }

        /// <summary>
        /// Ever-growing counter shared by all tests: each use takes the next value, so partner
        /// codes SK1, SK2 and so on, and invoice numbers, do not repeat within a run.
        /// </summary>
        static int rbr;

        /// <summary>
        /// Clones B200 by copying every writable value-type and string property, then gives the
        /// copy its own code, name and an empty OIB. The partner is saved first so its ID exists
        /// for the IBAN row saved after it; statement payments are matched on that IBAN.
        /// </summary>
        static Partner NoviPartner(FenneLiaEntities c, string iban)
        {
            Partner b = c.Partner.First(x => x.SIFF == "B200");
            var p = new Partner();
            foreach (var pr in typeof(Partner).GetProperties().Where(x => x.CanWrite && (x.PropertyType.IsValueType || x.PropertyType == typeof(string))))
                pr.SetValue(p, pr.GetValue(b));
            p.SIFF = "SK" + (++rbr);
            p.Naziv = "Kupac " + p.SIFF;
            p.OIB = "";
            c.Partner.Add(p);
            c.SaveChanges();
            c.PartnerIBAN.Add(new PartnerIBAN { IDPartner = p.ID, IBAN = iban, Prioritet = 1, SysTime = DateTime.Now });
            c.SaveChanges();
            return p;
        }

        // izlazni račun kao što ga upisuje EditRac (poziv na broj modela 03 iz RacHelper.CalcModPoziv)
        static Rac NoviRacun(FenneLiaEntities c, Partner p, decimal iznos, DateTime dospijece)
        {
            // The invoice date is 15 days before the due date, matching Rok 15; e.g. due on the
            // 20th gives an invoice dated the 5th.
            DateTime datum = dospijece.AddDays(-15);
            var r = new Rac
            {
                IDPod = 9999, IDPProstor = c.PProstor.First().ID, IDBlagajna = c.Blagajna.First().ID, Godina = datum.Year, VS = 710, Broj = ++rbr,
                IDPartner_Isporuka = p.ID, IDPartner_Racun = p.ID, DatIzrade = datum, DatIsporuke = datum, DatDospijeca = dospijece, Rok = 15,
                IDDrz = p.IDDrz, IDVal = Cfg.Instance.PrimValID, VRK = 101, TecValDat = datum, TecValJed = 1, TecValIzn = 1, TecSecDat = datum,
                TecSecJed = 1, TecSecIzn = 1, NP = 3, ValRac = iznos, PrimRac = iznos, SecRac = iznos, Napomena = "", FisDatLast = datum,
                IDOrg = c.Org.First(x => x.OJ == 0 && x.IDPod == 9999).ID, SysTime = DateTime.Now
            };
            // The invoice is saved before CalcModPoziv so it has its ID, then saved again to store
            // the computed reference.
            c.Rac.Add(r);
            c.SaveChanges();
            new RacHelper(null, null, c, null).CalcModPoziv(r);
            c.SaveChanges();
            return r;
        }

        /// <summary>
        /// AsNoTracking rereads the database row on every call instead of a copy kept by the
        /// context, since the items change through other objects between calls. Single requires
        /// exactly one item of type 710 per invoice.
        /// </summary>
        static Stv StavkaRacuna(FenneLiaEntities c, Rac r) => c.Stv.AsNoTracking().Single(x => x.IDVeza == r.ID && x.VS == 710);

        /// <summary>
        /// Incoming payment with transaction code 20, currency EUR and rate 1; Prazno fills the
        /// remaining string fields with "".
        /// </summary>
        static R905_Transakcija Uplata(string iban, string naziv, decimal iznos, string poziv, DateTime datum) => Prazno(new R905_Transakcija
        {
            OznakaTransakcije = 20, Racun_PrimateljaPlatitelja = iban, Naziv_PrimateljaPlatitelja = naziv, DatumValute = datum,
            DatumIzvršenja = datum, ValutaPokrica = "EUR", TecajKoeficijent = 1, IznosUValutiPokrica = iznos, Iznos = iznos, PozivNaBrojPrimatelja = poziv
        });

        // izvod napisan 001 pisačem izvoda (IzvadakCreator), jedna grupa s uplatama
        static string Izvod(int broj, DateTime datum, params R905_Transakcija[] uplate)
        {
            // Credit turnover, new balance and available balance all equal the sum of payments,
            // e.g. 1000 + 250 + 99 = 1349. The record count is the 4 fixed records (label, group
            // start, group end, closing record) plus one per payment.
            decimal pot = uplate.Sum(x => x.Iznos);
            var izv = new BankovniIzvadak.ModelIzvadak.Izvadak
            {
                Labela = Prazno(new R900_Labela { VodeciBrojBanke = 2360000, NazivBanke = "Banka d.d.", OIBBanke = "92963223473", DatumObrade = datum }),
                Grupe = new List<GrupaPodataka> { new GrupaPodataka {
                    Pocetak = Prazno(new R903_GrupaPocetak { VodeciBrojBanke = 2360000, RacunKlijenta = "HR1723600001101234565", ValutaRacuna = "EUR",
                        NazivKlijenta = "FenneLia d.o.o.", SjedisteKlijenta = "Zagreb", OIB = "12345678901", RedniBrojIzvatka = broj, PodbrojIzvatka = 1,
                        DatumIzvatka = datum, RedniBrojGrupePaketa = 1 }),
                    Transakcije = uplate.ToList(),
                    Kraj = Prazno(new R907_GrupaKraj { RacunKlijenta = "HR1723600001101234565", ValutaRacuna = "EUR", NazivKlijenta = "FenneLia d.o.o.",
                        RedniBrojIzvatka = broj, DatumIzvatka = datum, DatumPrethodnogStanja = datum, DatumDozvoljenogPrekoracenja = datum,
                        UkupniPotrazniPromet = pot, NovoStanje = pot, RaspolozivoStanje = pot, RedniBrojGrupe = 1, BrojStavaka = uplate.Length }) } },
                ZakljucniSlog = Prazno(new R909_ZakljucniSlog { DatumObrade = datum, UkupanBrojGrupa = 1, UkupanBrojSlogova = 4 + uplate.Length }),
                ZakljucniSlogDatoteke = new R999_ZakljucniSlogDatoteke { Rezerva = "" }
            };
            // Written to a new temp file, whose path the caller loads.
            string file = Path.GetTempFileName();
            new IzvadakCreator(izv).ToFile(file);
            return file;
        }

        static T Prazno<T>(T slog)
        {
            // Every writable string property still null becomes "", so the writer gets text for
            // the fields a test leaves out.
            foreach (var p in typeof(T).GetProperties().Where(x => x.PropertyType == typeof(string) && x.CanWrite && x.GetValue(slog) == null))
                p.SetValue(slog, "");
            return slog;
        }

        [Fact]
        public void IzvodUplateUpisujeUOtvoreneStavke()
        {
            var c = new FenneLiaEntities();
            DateTime danas = DateTime.Now.Date;
            Partner a = NoviPartner(c, "HR2923600001101234565");
            Partner b = NoviPartner(c, "HR6523400091110123456");
            // Both invoices fell due 20 days ago; TrfRacIFA turns them into open items with the
            // full amount as saldo.
            Rac ra = NoviRacun(c, a, 1000m, danas.AddDays(-20));
            Rac rb = NoviRacun(c, b, 250m, danas.AddDays(-20));

            new SKPreuzimanje().TrfRacIFA(danas.AddDays(-40), danas);
            Assert.Equal(1000m, StavkaRacuna(c, ra).SaldoVal);
            Assert.Equal(250m, StavkaRacuna(c, rb).SaldoVal);

            // Keeps the statement number within 1–900; e.g. rbr 905 gives 6.
            int broj = rbr % 900 + 1;
            // Three payments: one with model HR03 and the invoice's reference, one matched only by
            // IBAN, and one from an unknown account.
            string file = Izvod(broj, danas,
                Uplata("HR2923600001101234565", a.Naziv, 1000m, "HR03 " + ra.Poziv, danas),
                Uplata("HR6523400091110123456", b.Naziv, 250m, "", danas),
                Uplata("HR3923900011100123456", "Nepoznati d.o.o.", 99m, "", danas));

            var frm = new SKIzvodUcitavanje();
            IzvodItem izv = Assert.Single(frm.UcitajDatoteku(file));
            Assert.Equal((int)IzvodStatus.OK, izv.StatusUcitavanja);
            // 1000 + 250 + 99 = 1349 of credit.
            Assert.Equal(1349m, izv.Potrazuje);
            // Booking creates type-100 payment items for the two known partners; the unknown
            // transaction keeps status 0 and the statement counts as partly booked.
            new NalogHelper().AddIzvodToSK(new List<int> { izv.IDIzvadak });

            var uplate = c.Stv.AsNoTracking().Where(x => x.IzvodBroj == broj && x.VS == 100).ToList();
            Assert.Equal(new[] { 1000m, 250m }, uplate.OrderBy(x => x.ID).Select(x => x.SaldoVal));
            Assert.Equal(new[] { a.ID, b.ID }, uplate.OrderBy(x => x.ID).Select(x => x.IDPartner));
            var nepoznata = c.IzvadakTransakcija.AsNoTracking().Single(x => x.IDIzvadak == izv.IDIzvadak && x.IDPartner == null);
            Assert.Equal(0, nepoznata.IZVSTS);
            Assert.Equal((int)Enums.IZVSTS.UcitanDijelomU_SK, c.Izvadak.AsNoTracking().Single(x => x.ID == izv.IDIzvadak).IZVSTS);

            // isti izvod drugi put: već učitan, ništa novo
            Assert.Equal((int)IzvodStatus.VecUcitan, Assert.Single(frm.UcitajDatoteku(file)).StatusUcitavanja);
            // Loading the same file again adds no transactions.
            Assert.Equal(3, c.IzvadakTransakcija.Count(x => x.IDIzvadak == izv.IDIzvadak));
        }

        [Fact]
        public void AutomatskoZatvaranjePoPozivuNaBrojIBrisanjeZatvaranja()
        {
            var c = new FenneLiaEntities();
            DateTime danas = DateTime.Now.Date;
            Partner a = NoviPartner(c, "HR8923600001101234567");
            // Two invoices of 100, the first due earlier.
            Rac r1 = NoviRacun(c, a, 100m, danas.AddDays(-30));
            Rac r2 = NoviRacun(c, a, 100m, danas.AddDays(-10));
            new SKPreuzimanje().TrfRacIFA(danas.AddDays(-50), danas);

            int broj = rbr % 900 + 1;
            string file = Izvod(broj, danas,
                Uplata("HR8923600001101234567", a.Naziv, 100m, "HR03 " + r2.Poziv, danas),
                Uplata("HR8923600001101234567", a.Naziv, 70m, "", danas));
            var izv = new SKIzvodUcitavanje().UcitajDatoteku(file);
            new NalogHelper().AddIzvodToSK(izv.Select(x => x.IDIzvadak).ToList());

            var az = new SKAutoZatvaranje();
            // Only this partner's rows are taken from the proposal for statement number broj.
            var prijedlog = az.Prijedlog(danas, danas, broj.ToString(), false).Where(x => x.IDPartner == a.ID).ToList();
            // uplata s pozivom na broj zatvara drugi račun, iako prvi ima isti iznos i ranije dospijeće; uplata od 70 nema para
            Assert.Equal("Master Slave NotForClosing", string.Join(" ", prijedlog.Select(x => x.ZatvType)));
            // The invoice row is r2, the one the reference points to.
            Assert.Equal(StavkaRacuna(c, r2).ID, prijedlog[1].ID);
            // Zatvori returns the number of closings made: one, leaving r1 open with 100.
            Assert.Equal(1, az.Zatvori(prijedlog));

            Assert.Equal(0m, StavkaRacuna(c, r2).SaldoVal);
            Assert.Equal(100m, StavkaRacuna(c, r1).SaldoVal);
            Assert.Equal((int)Enums.PLASTS.Placen, c.Rac.AsNoTracking().Single(x => x.ID == r2.ID).PLASTS);

            var sk = new SKHelper();
            // The history holds one closing of 100; deleting the checked entries reopens the item,
            // clears the paid mark and empties the history.
            var povijest = sk.GetPovijest(StavkaRacuna(c, r2).ID);
            Assert.Equal(100m, Assert.Single(povijest).IznStv);
            povijest.ForEach(x => x.Checked = true);
            sk.BrisiZatvaranje(povijest);

            Assert.Equal(100m, StavkaRacuna(c, r2).SaldoVal);
            Assert.Equal((int)Enums.StvStatus.Otvoreno, StavkaRacuna(c, r2).IDOKST);
            Assert.Equal((int)Enums.PLASTS.NijePlacen, c.Rac.AsNoTracking().Single(x => x.ID == r2.ID).PLASTS);
            Assert.Empty(sk.GetPovijest(StavkaRacuna(c, r2).ID));
        }

        [Fact]
        public void BrisanjeZatvaranjaUlaznogRacunaSkidaOznakuPlacanja()
        {
            var c = new FenneLiaEntities();
            DateTime danas = DateTime.Now.Date;
            Partner a = NoviPartner(c, "HR1524020061100678901");
            // Incoming invoice (VS 200) of 100, due today.
            var ru = new RacUlazni
            {
                IDPod = 9999, VS = 200, Broj = "U-SK" + (++rbr), IDPartner = a.ID, OIB = "", IDDrz = a.IDDrz, IDVal = Cfg.Instance.PrimValID, VRK = 101,
                TecValIzn = 1, TecValJed = 1, TecValDat = danas, TecSecIzn = 1, TecSecJed = 1, TecSecDat = danas, DatIzrade = danas.AddDays(-10),
                DatIsporuke = danas.AddDays(-10), DatUrudzbiranja = danas.AddDays(-10), DatDospijeca = danas, NP = 3, IDOK = 1, UFAUNOS = 1, VRUFA = 1, PD = 1,
                ValRac = 100m, PrimRac = 100m, SecRac = 100m, Model = "", Poziv = "", Napomena = "", DokumDob = "",
                IDOrg = c.Org.First(x => x.OJ == 0 && x.IDPod == 9999).ID, SysTime = DateTime.Now
            };
            c.RacUlazni.Add(ru);
            c.SaveChanges();
            new SKPreuzimanje().TrfRacUFA(danas.AddDays(-20), danas);

            // isplata dobavljaču (oznaka 10) zatvara stavku ulaznog računa
            int broj = rbr % 900 + 1;
            R905_Transakcija isplata = Uplata("HR1524020061100678901", a.Naziv, 100m, "", danas);
            // Code 10 instead of 20 makes the transaction a payment out.
            isplata.OznakaTransakcije = 10;
            var izv = new SKIzvodUcitavanje().UcitajDatoteku(Izvod(broj, danas, isplata));
            new NalogHelper().AddIzvodToSK(izv.Select(x => x.IDIzvadak).ToList());
            var az = new SKAutoZatvaranje();
            // One closing, after which the incoming invoice is marked paid; deleting that closing
            // removes the mark again.
            Assert.Equal(1, az.Zatvori(az.Prijedlog(danas, danas, broj.ToString(), false).Where(x => x.IDPartner == a.ID).ToList()));
            Assert.Equal((int)Enums.PLASTS.Placen, c.RacUlazni.AsNoTracking().Single(x => x.ID == ru.ID).PLASTS);

            var sk = new SKHelper();
            var povijest = sk.GetPovijest(c.Stv.AsNoTracking().Single(x => x.IDVeza == ru.ID && x.VS == 200).ID);
            povijest.ForEach(x => x.Checked = true);
            sk.BrisiZatvaranje(povijest);
            Assert.Equal((int)Enums.PLASTS.NijePlacen, c.RacUlazni.AsNoTracking().Single(x => x.ID == ru.ID).PLASTS);
        }

        [Fact]
        public void AutomatskoZatvaranjeUplateNeZatvaraOdobrenjeIstogPoziva()
        {
            var c = new FenneLiaEntities();
            DateTime danas = DateTime.Now.Date;
            Partner a = NoviPartner(c, "HR3124840081100234567");
            Rac r1 = NoviRacun(c, a, 100m, danas.AddDays(-10));
            // The negative invoice of -150 is stored as an item of type 711 and falls due before
            // r1.
            Rac rs = NoviRacun(c, a, -150m, danas.AddDays(-30));
            new SKPreuzimanje().TrfRacIFA(danas.AddDays(-50), danas);

            // uplata 100 s pozivom na broj odobrenja (-150) ne smije zatvarati odobrenje, nego račun istog iznosa
            int broj = rbr % 900 + 1;
            var izv = new SKIzvodUcitavanje().UcitajDatoteku(Izvod(broj, danas, Uplata("HR3124840081100234567", a.Naziv, 100m, "HR03 " + rs.Poziv, danas)));
            new NalogHelper().AddIzvodToSK(izv.Select(x => x.IDIzvadak).ToList());
            var az = new SKAutoZatvaranje();
            az.Zatvori(az.Prijedlog(danas, danas, broj.ToString(), false).Where(x => x.IDPartner == a.ID).ToList());

            // The credit note stays open at -150, while the payment, now at saldo 0, closed r1.
            Assert.Equal(-150m, c.Stv.AsNoTracking().Single(x => x.IDVeza == rs.ID && x.VS == 711).SaldoVal);
            Assert.Equal(0m, c.Stv.AsNoTracking().Single(x => x.IzvodBroj == broj && x.VS == 100 && x.IDPartner == a.ID).SaldoVal);
            Assert.Equal(0m, StavkaRacuna(c, r1).SaldoVal);
        }

        [Fact]
        public void PartnerIzvodaPoIBANuKadPozivNaBrojImaJednoznamenkastiDio()
        {
            var c = new FenneLiaEntities();
            Partner a = NoviPartner(c, "HR6623600001102345678");
            // Both spellings of the reference, model and number joined or split by a space, must
            // still lead to the partner through the IBAN; k carries the conflict state by
            // reference.
            foreach (string poz in new[] { "HR035-12", "HR03 5-12" })
            {
                var k = Enums.IzvodPartnerConflict.NemaKonflikta;
                Assert.Equal(a.ID, new NalogHelper().FindPartner(new ModelLocal.SEPA.Trans { PoizvNaBroj_Prim = poz, IBAN = "HR6623600001102345678" }, c, ref k));
            }
        }

        [Fact]
        public void UvozStavakaPrazanSaldoJednakJeIznosu()
        {
            var c = new FenneLiaEntities();
            Partner a = NoviPartner(c, "HR7723400091110234567");
            string dok = "IMP-" + (++rbr), file = Path.GetTempFileName();
            // A header row plus one item whose SaldoVal is empty, written in windows-1250.
            File.WriteAllLines(file, new[] { "IDPartner;IDDrz;IDVal;BrojDokumenta;IznVal;SaldoVal", $"{a.ID};{a.IDDrz};{Cfg.Instance.PrimValID};{dok};120.50;" },
                System.Text.Encoding.GetEncoding("windows-1250"));
            var info = new DataLoader.LoadInfo(null);
            new DataLoader.ImportStv().Import(file, info);

            // The import must report no errors and fill the saldo with the amount 120.50.
            Assert.Empty(info.Errors);
            Assert.Equal(120.50m, c.Stv.AsNoTracking().Single(x => x.BrojDokumenta == dok).SaldoVal);
        }

        static T Polje<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        [Fact]
        public void ZbirnaUplataSeDijeliNaOtvoreneRacuneNacinaPlacanja()
        {
            var c = new FenneLiaEntities();
            DateTime dan = new DateTime(2023, 3, 10);
            Partner kartice = NoviPartner(c, "HR4423600001101234566");
            // Listing the partner in PartnerGotovina with payment method 3 sends its statement
            // payments into StvGot.
            c.PartnerGotovina.Add(new PartnerGotovina { IDPartner = kartice.ID, NazivuIzvodu = kartice.Naziv, NP = 3, IDPod = 9999, SysTime = DateTime.Now });
            c.SaveChanges();
            Partner a = NoviPartner(c, "HR5724020061100123456");
            // r1 falls due on dan − 5 and r2 on dan − 3, both with payment method 3 as set by
            // NoviRacun.
            Rac r1 = NoviRacun(c, a, 100m, dan.AddDays(-5));
            Rac r2 = NoviRacun(c, a, 80m, dan.AddDays(-3));
            new SKPreuzimanje().TrfRacIFA(dan.AddDays(-30), dan);

            // zbirna uplata kartičnih naplata (oznaka 30) od partnera iz tablice gotovinskih partnera
            int broj = rbr % 900 + 1;
            R905_Transakcija zbirna = Uplata("HR4423600001101234566", kartice.Naziv, 150m, "", dan);
            zbirna.OznakaTransakcije = 30;
            var izv = new SKIzvodUcitavanje().UcitajDatoteku(Izvod(broj, dan, zbirna));
            new NalogHelper().AddIzvodToSK(izv.Select(x => x.IDIzvadak).ToList());
            // The bulk payment is booked in StvGot with saldo 150.
            StvGot got = c.StvGot.AsNoTracking().Single(x => x.IDPartner == kartice.ID);
            Assert.Equal(150m, got.SaldoVal);
            // sporedna valuta zbirne uplate s tečajem različitim od 1 (kuna uz euro)
            c.Database.ExecuteSqlCommand("UPDATE StvGot SET TecSecIzn = 7.5345 WHERE ID = " + got.ID);

            var f = new SKGeneriranjeZbirnihUplata { MainForm = new Form() };
            try
            {
                f.Show();
            }
            catch (FileNotFoundException)
            {
                // Shown uzima slike statusa iz mape Graphics pokrenutog programa, koju testni proces nema
            }
            // The filters are set in the private editors, then the private display handler runs.
            Polje<DevExpress.XtraEditors.DateEdit>(f, "dtFrom").DateTime = dan.AddDays(-30);
            Polje<DevExpress.XtraEditors.DateEdit>(f, "dtTo").DateTime = dan;
            Polje<DevExpress.XtraEditors.TextEdit>(f, "txtBrojIzvoda").Text = broj.ToString();
            f.GetType().GetMethod("btnDisplay_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
            // gore zbirna uplata, dolje otvoreni računi istog načina plaćanja do datuma uplate
            GridView gv = Polje<GridView>(f, "gv"), gvPar = Polje<GridView>(f, "gvStvPar");
            Assert.Equal(got.ID, ((StvDisp)gv.GetFocusedRow()).ID);
            // The open invoices appear in the order r1, r2.
            Assert.Equal(new[] { StavkaRacuna(c, r1).ID, StavkaRacuna(c, r2).ID }, Enumerable.Range(0, gvPar.RowCount).Select(i => ((StvDisp)gvPar.GetRow(i)).ID));
            // Selecting the bulk payment and both invoices chooses what GenerirajZbirneUplate
            // distributes.
            gv.SelectRow(gv.FocusedRowHandle);
            gvPar.SelectRow(0);
            gvPar.SelectRow(1);

            string poruka = null;
            // The timer closes the result messages and keeps the last text; it keeps running
            // through the deletion as well.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in new ArrayList(Application.OpenForms))
                {
                    if (o.GetType().Name.Contains("MessageBox"))
                    {
                        poruka = o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o) as string ?? o.Text;
                        o.Close();
                    }
                }
            };
            t.Start();
            f.GetType().GetMethod("GenerirajZbirneUplate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);

            // 150 se dijeli redom dospijeća: 100 prvom računu, ostatak 50 drugom; zbirna uplata je potrošena
            Assert.Equal("Kreirano 2 novih uplata iz zbirne uplate!", poruka);
            // The generated payments are type-100 items linked to the bulk payment through IDVeza.
            // Saldo 0 and IDOKST 1 mark the bulk payment as used.
            var uplate = c.Stv.AsNoTracking().Where(x => x.VS == 100 && x.IDVeza == got.ID).OrderBy(x => x.ID).ToList();
            Assert.Equal(new[] { 100m, 50m }, uplate.Select(x => x.IznVal));
            Assert.All(uplate, x => Assert.Equal(a.ID, x.IDPartner));
            got = c.StvGot.AsNoTracking().Single(x => x.ID == got.ID);
            Assert.Equal(0m, got.SaldoVal);
            Assert.Equal(1, got.IDOKST);

            // brisanje druge generirane uplate (50) vraća saldo zbirne uplate i u sporednoj valuti
            gv.SelectRow(gv.FocusedRowHandle);
            // Row 1 of the lower grid is the second invoice, whose generated 50 is removed.
            gvPar.SelectRow(1);
            f.GetType().GetMethod("BrisiZbirneUplate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            got = c.StvGot.AsNoTracking().Single(x => x.ID == got.ID);
            Assert.Equal(50m, got.SaldoVal);
            // The secondary saldo is the home saldo divided by the rate and rounded to 2 places;
            // e.g. 50 / 7.5345 ≈ 6.64.
            Assert.Equal(Math.Round(got.SaldoPrim / 7.5345m, 2), got.SaldoSec);
            t.Stop();
            f.Close();
        }

        // Slika partnera: računi i uplate po godinama, dug kupca i kašnjenje (izravni upiti na bazu programa)
        [Fact]
        public void SlikaPartneraIznosiPoGodinamaDugIKasnjenje()
        {
            var c = new FenneLiaEntities();
            DateTime danas = DateTime.Now.Date;
            Partner a = NoviPartner(c, "HR7424020061500012345");
            // r1 is 300 and fell due 10 days ago; r2 is 200 and fell due 30 days ago.
            Rac r1 = NoviRacun(c, a, 300m, danas.AddDays(-10));
            Rac r2 = NoviRacun(c, a, 200m, danas.AddDays(-30));
            // stavke računa ne množe iznos računa
            var roba = c.Roba.Add(new Roba { IDPod = 9999, IDENT = "SK" + (++rbr), Naziv = "Usluga", SysTime = DateTime.Now });
            for (int i = 1; i <= 2; i++)
                c.RacDet.Add(new RacDet { IDRac = r1.ID, Rbr = i, Roba = roba, IDPorDet = c.PorezDet.First().ID, KolRac = 1, PrimRac = 150, DocDat = r1.DatIsporuke, SysTime = DateTime.Now });
            c.SaveChanges();
            new SKPreuzimanje().TrfRacIFA(danas.AddDays(-60), danas);
            int broj = rbr % 900 + 1;
            // The 200 payment references r2 and closes it, leaving r1 unpaid.
            var izv = new SKIzvodUcitavanje().UcitajDatoteku(Izvod(broj, danas, Uplata("HR7424020061500012345", a.Naziv, 200m, "HR03 " + r2.Poziv, danas)));
            new NalogHelper().AddIzvodToSK(izv.Select(x => x.IDIzvadak).ToList());
            var az = new SKAutoZatvaranje();
            az.Zatvori(az.Prijedlog(danas, danas, broj.ToString(), false).Where(x => x.IDPartner == a.ID).ToList());

            var f = new FenneLia.Forms.SlikaPartnera { IDPartner = a.ID };
            // InitTable and then LoadCore fill the private DataTable dt, which is read before the
            // form is disposed.
            f.GetType().GetMethod("InitTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            f.GetType().GetMethod("LoadCore", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            var dt = Polje<System.Data.DataTable>(f, "dt");
            f.Dispose();

            // redak 1 računi, 2 plaćeno, 3 neplaćeno, 8 dug kupca: ukupni, dospjeli ~ kašnjenje u danima, nedospjeli
            Func<int, int, string> u = (red, god) => (string)dt.Rows[red][god.ToString()];
            // Invoices are grouped by delivery year, since near New Year the two can fall in
            // different years.
            foreach (var g in new[] { r1, r2 }.GroupBy(x => x.DatIsporuke.Year))
                Assert.Equal(g.Sum(x => x.PrimRac).ToString("N2"), u(1, g.Key));
            // The 200 paid shows in the current year's column, the year of the payment.
            Assert.Equal(200m.ToString("N2"), u(2, danas.Year));
            Assert.Equal(300m.ToString("N2"), u(3, r1.DatIsporuke.Year));
            // Debt row: the total is 300, the overdue part is 300 with a 10-day delay because r1
            // is 10 days past due and r2 is closed, and 0 is not yet due.
            Assert.Equal(300m.ToString("N2"), u(8, danas.Year));
            Assert.Equal(300m.ToString("N2") + " ~ kašnjenje 10", u(8, danas.Year - 1));
            Assert.Equal(0m.ToString("N2"), u(8, danas.Year - 2));
        }

        [Fact]
        public void KamataJednostavnaISlozenaPoStopamaZakonskeKamate()
        {
            var c = new FenneLiaEntities();
            var kh = new KamataHelper();
            // 1.12.2024 - 15.2.2025: stopa 12,25 % do kraja godine, zatim 11,15 %
            var jed = kh.Obracun(c, 0, 1000m, new DateTime(2024, 12, 1), new DateTime(2025, 2, 15), false, "R1");
            // The split is 31 days in 2024 and 46 in 2025. The amounts agree with 1000 × 12.25 % ×
            // 31 / 365 ≈ 10.40 and 1000 × 11.15 % × 46 / 365 ≈ 14.05, totalling 1024.45.
            Assert.Equal(new[] { 31, 46 }, jed.Select(x => x.Dana));
            Assert.Equal(new[] { 10.40m, 14.05m }, jed.Select(x => x.Kamata));
            Assert.Equal(1024.45m, jed.Last().Ukupno);

            // složeni račun: kamata 2024. pripisuje se glavnici na kraju godine
            var slo = kh.Obracun(c, 0, 1000m, new DateTime(2024, 12, 1), new DateTime(2025, 2, 15), true, "R1");
            // In the compound case the 2025 interest runs on 1010.40, so 1010.40 × 11.15 % × 46 /
            // 365 ≈ 14.20.
            Assert.Equal(1010.40m, slo[1].GlavnicaZaPrikazSlozeniRacun);
            Assert.Equal(14.20m, slo[1].Kamata);

            // For 2010 a plain Exception must be thrown; Assert.Throws matches the exact type
            // only, not a subclass.
            Assert.Throws<Exception>(() => kh.Obracun(c, 0, 1000m, new DateTime(2010, 1, 1), new DateTime(2010, 2, 1), false, ""));
        }
    }
}
