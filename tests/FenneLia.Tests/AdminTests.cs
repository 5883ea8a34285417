/*
 * Exercises administration features against the shared test database. It covers changing and
 * resetting a user's password, storing the e-invoice password encrypted in company options, the
 * user limit, exporting a period's outgoing invoices to a fixed-width text file, and converting a
 * kuna invoice to euro. Each test runs after the constructor has filled the global Cfg.Instance
 * singleton, which forms and helpers read for company 9999, the current user and the cache. Tests
 * in the "Baza" collection share one database and xUnit runs them one at a time, so data one test
 * writes (passwords, invoices, partners) stays visible to the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.DataLoader;
using FenneLia.Export;
using FenneLia.Forms;
using FenneLia.Model;
using Xunit;

namespace FenneLia.Tests
{
    // Administracija: promjena i reset lozinke (ChangePass), izvoz izlaznih računa razdoblja (Export.PupillaIfa).
    [Collection("Baza")]
    public class AdminTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        /// <summary>
        /// ID of the "demo" user, looked up once per test instance so the password tests can
        /// address it.
        /// </summary>
        readonly int idDemo;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and resets the
        /// global configuration that earlier tests may have changed.
        /// </summary>
        public AdminTests()
        {
            using (var ctx = new FenneLiaEntities())
            {
                Cfg.Instance.IDPod = 9999;
                // First() throws if the seeded "admin" user is missing, so the test fails here
                // rather than running with no user set.
                Cfg.Instance.IDUsr = ctx.Usr.Where(x => x.USR1 == "admin").First().ID;
                Cfg.Instance.ButtonImages = new ImageList();
                // A new cache is loaded from the database on every construction, so records added
                // by earlier tests in the collection are in it.
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();
                idDemo = ctx.Usr.Where(x => x.USR1 == "demo").First().ID;
            }
        }

        // upit prijave (Forms/Login.cs)
        static bool Prijava(string usr, string pass)
        {
            // The plain password is encrypted with StringCipher, and the cipher text is compared
            // with the stored one, both lower-cased. The user name is also compared lower-cased,
            // but usr itself is not, so callers pass lower-case names. Only exactly one matching
            // user counts as a successful login.
            string lozinka = StringCipher.Encrypt(pass);
            return new FenneLiaEntities().Usr.Count(u => u.USR1.ToLower() == usr && u.Lozinka.ToLower() == lozinka.ToLower()) == 1;
        }

        [Fact]
        public void PromjenaIResetLozinke()
        {
            // In ChangePass mode the old password is required; Promijeni returns an empty string
            // on success and an error text otherwise.
            var f = new ChangePass { IDUser = idDemo, PassEditMode = ChangePass.PassFormMode.ChangePass };
            // A wrong old password is rejected with this exact message.
            Assert.Equal("Stara lozinka nije ispravna!", f.Promijeni("krivo", "nova1", "nova1"));
            // A blank new password and a mismatched confirmation are both refused with a non-empty
            // result.
            Assert.NotEqual("", f.Promijeni("demo", " ", " "));
            Assert.NotEqual("", f.Promijeni("demo", "nova1", "nova2"));
            // The old password still logs in, so the refused calls left the stored password
            // untouched.
            Assert.True(Prijava("demo", "demo"));

            // A matching new password and confirmation succeed, and afterwards only the new
            // password logs in.
            Assert.Equal("", f.Promijeni("demo", "nova1", "nova1"));
            Assert.True(Prijava("demo", "nova1"));
            Assert.False(Prijava("demo", "demo"));

            // reset iz šifrarnika korisnika: bez stare lozinke
            var r = new ChangePass { IDUser = idDemo, PassEditMode = ChangePass.PassFormMode.ResetPass };
            // Reset mode ignores the old password (empty here) and sets "demo" again, returning
            // the user to the state the test began with for the other tests sharing the database.
            Assert.Equal("", r.Promijeni("", "demo", "demo"));
            Assert.True(Prijava("demo", "demo"));
        }

        // postavke poduzeća: lozinka e-računa sprema se kriptirana, kao lozinka maila, a forma i slanje e-računa čitaju je natrag
        [Fact]
        public void OpcijeSpremajuLozinkuERacunaKriptiranu()
        {
            // The options form is shown so its editors are loaded; the password editor and
            // SaveRecord are private and reached by reflection.
            var f = new EditOpcije { MainForm = new Form() };
            f.Show();
            var lozinka = (DevExpress.XtraEditors.TextEdit)typeof(EditOpcije).GetField("txtERacPass", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            lozinka.Text = "TEST_PASSWORD";
            // SaveRecord returns true when the options were written.
            Assert.True((bool)typeof(EditOpcije).GetMethod("SaveRecord", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));
            f.Dispose();

            // Read through a new context so the value comes from the database; Find takes company
            // and option name as the key.
            string spremljeno = new FenneLiaEntities().OpcPod.Find(9999, "ERacPass").Val;
            // The stored value must differ from the typed text, so it is not kept as entered.
            Assert.NotEqual("TEST_PASSWORD", spremljeno);
            // A second, fresh form must turn the stored value back into the typed text in its
            // editor.
            f = new EditOpcije { MainForm = new Form() };
            f.Show();
            lozinka = (DevExpress.XtraEditors.TextEdit)typeof(EditOpcije).GetField("txtERacPass", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.Equal("TEST_PASSWORD", lozinka.Text);
            f.Dispose();
            // slanje e-računa predaje servisu upisanu lozinku
            var slanje = new ERac.InvoiceSender();
            // The private GetCredentials is called with a fresh context and must hand the service
            // the password as typed.
            var pristup = (PrilaRen.Models.Credentials)slanje.GetType().GetMethod("GetCredentials", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slanje, new object[] { new FenneLiaEntities() });
            Assert.Equal("TEST_PASSWORD", pristup.Password);
        }

        [Fact]
        public void ProbnoRazdobljeDopustaMaxNumUsrNovihKorisnika()
        {
            // TableList (novi korisnik): dodavanje je dopušteno dok je broj korisnika manji od Cfg.GetMaxUsrAllowed
            Cfg.Instance.MaxNumUsr = new PisHub3.Registration.RegData().NumUsr;
            // The limit must equal the current number of users plus the registration's NumUsr;
            // e.g. 3 users and NumUsr 2 give 5, and adding stays allowed while the count is below
            // it.
            using (var ctx = new FenneLiaEntities())
                Assert.Equal(Cfg.Instance.GetMaxUsrAllowed(), ctx.Usr.Count() + Cfg.Instance.MaxNumUsr);

            // interni korisnik 9999 nema lozinku: prijava nije moguća
            Assert.False(Prijava("9999", ""));
            // The internal user 9999 matches with neither an empty password nor its own code.
            Assert.False(Prijava("9999", "9999"));
            // admin/admin must still log in, which also shows that Prijava can return true.
            Assert.True(Prijava("admin", "admin"));
        }

        /// <summary>
        /// Builds one outgoing invoice (VS 710) for partner siff in company 9999, on the first
        /// business premises and that premises' first register. The invoice is added to the context
        /// unsaved; the caller saves it. Its single line is 2 × 50 = 100 net plus 25 % tax = 25, so
        /// line and header totals are 125 in both currencies at rate 1. Single() throws unless
        /// there is exactly one such partner, one 25 % rate of PORTIP 1 and one article "1005".
        /// </summary>
        static Rac Racun(FenneLiaEntities c, string siff, int broj, DateTime datum)
        {
            Partner p = c.Partner.Single(x => x.SIFF == siff);
            PProstor pp = c.PProstor.First(x => x.IDPod == 9999);
            Blagajna bl = c.Blagajna.First(x => x.IDPProstor == pp.ID);
            int idPor25 = c.PorezDet.Single(x => x.Stopa == 25 && x.PORTIP == 1).ID;
            var r = new Rac
            {
                IDPod = 9999, IDPProstor = pp.ID, IDBlagajna = bl.ID, Prostor = pp.Oznaka, Blagajna = bl.BrojBlagajne, Godina = datum.Year,
                VS = 710, Broj = broj, IDPartner_Isporuka = p.ID, IDPartner_Racun = p.ID, DatIzrade = datum, DatIsporuke = datum,
                DatDospijeca = datum.AddDays(15), Rok = 15, IDDrz = p.IDDrz, IDVal = Cfg.Instance.PrimValID, VRK = 101, TecValDat = datum,
                TecValJed = 1, TecValIzn = 1, TecSecDat = datum, TecSecJed = 1, TecSecIzn = 1, NP = 3, ValRac = 125, PrimRac = 125,
                Napomena = "", FisDatLast = datum, SysTime = DateTime.Now
            };
            r.RacDet.Add(new RacDet
            {
                Rbr = 1, DocDat = datum, IDRoba = c.Roba.Single(x => x.IDENT == "1005").ID, KolRac = 2, KolDoc = 2, Cijena = 50,
                IDPorDet = idPor25, PorStopa = 25, ValIzn = 100, ValPor = 25, ValRac = 125, PrimPor = 25, PrimRac = 125, SysTime = DateTime.Now
            });
            c.Rac.Add(r);
            return r;
        }

        [Fact]
        public void IzvozDvaRacunaRazdoblja()
        {
            // partneri i roba iz datoteka početnog učitavanja (InitialLoad)
            var info = new LoadInfo(null);
            // Both loaders add to the same LoadInfo, so Valid counts the valid rows of the two
            // files together.
            new ImportData().PartnerInternal_FromFile(ImportData.DataPath + "Partner_FenneLiaTest.csv", info, false);
            new ImportData().RobaFromFile(ImportData.DataPath + "Roba_FenneLiaTest.csv", info, 9999);
            Assert.Equal(17, info.Valid);

            // The output directory is removed so the later file checks only see what this export
            // wrote.
            string dir = Path.Combine(Path.GetTempPath(), "FenneLiaAdminTests");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            using (var c = new FenneLiaEntities())
            {
                // The export takes its target directory from the DefaultOutputDir option; the
                // change is saved together with the invoices below.
                c.Opc.Find("DefaultOutputDir").Val = dir;
                Racun(c, "50000", 1, new DateTime(2024, 3, 5));
                Racun(c, "51000", 2, new DateTime(2024, 3, 28));
                Racun(c, "50000", 3, new DateTime(2024, 4, 1)); // izvan razdoblja
                c.SaveChanges();
            }

            var op = new PupillaIfa();
            int obradjeno = 0;
            // The event fires once per processed record, and the test counts the calls.
            op.RecoredProcessed += (s, e) => obradjeno++;
            // The period ends at 23:59:59 so an invoice dated 31 March still falls inside it.
            op.ExecuteExport(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59));

            // The file name carries the date of the run, not of the exported period.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "Pupilla_eIRA_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
            Assert.Equal(2, lines.Length);
            Assert.Equal(3, obradjeno); // dva računa i specifikacija
            Assert.True(File.Exists(Path.Combine(dir, "Pupilla_eIRA_Lista_" + DateTime.Now.ToString("yyyy-MM-dd") + ".pdf")));
            // OIB kupca, broj/prostor/blagajna, datum izrade i dospijeća, iznos računa, osnovica i porez 25%
            Assert.Equal("10000000018", lines[0].Substring(0, 11));
            // Each record is fixed-width. Characters 0–10 hold the buyer OIB and 18–32 the
            // number/premises/register, left-aligned. Characters 33–48 hold the creation and due
            // dates as ddMMyyyy (5 March, then 5 + 15 days = 20 March). The invoice amount is in
            // 49–62, the tax base in 133–146 and the 25 % tax in 147–160.
            Assert.Equal("1/PP1/1", lines[0].Substring(18, 15).Trim());
            Assert.Equal("0503202420032024", lines[0].Substring(33, 16));
            Assert.Equal(125m, decimal.Parse(lines[0].Substring(49, 14)));
            Assert.Equal(100m, decimal.Parse(lines[0].Substring(133, 14)));
            Assert.Equal(25m, decimal.Parse(lines[0].Substring(147, 14)));
            // The second line belongs to invoice number 2 of partner 51000; the April invoice is
            // absent.
            Assert.Equal("20000000025", lines[1].Substring(0, 11));
            Assert.Equal("2/PP1/1", lines[1].Substring(18, 15).Trim());
        }

        // Opcije → Konverzija na EUR (EURConv): iznosi kunskog računa po tečaju 7,53450, račun dobiva valutu EUR
        [Fact]
        public void KonverzijaKunskogRacunaUEUR()
        {
            int id, idEUR;
            // dnevnici idu u izlazni direktorij; datoteke direktorija iznad ostaju (put bez "2.0": nema kopiranja)
            string dir = Path.Combine(Path.GetTempPath(), "FenneLiaEUR"), izlaz = Path.Combine(dir, "Izlaz"), stari = Path.Combine(dir, "stari.txt");
            // The directory is rebuilt on each run; the log goes to the Izlaz subdirectory, and
            // stari.txt in the parent must come out unchanged.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(izlaz);
            File.WriteAllText(stari, "log");
            using (var c = new FenneLiaEntities())
            {
                // The conversion takes its output directory from this option.
                c.Opc.Find("DefaultOutputDir").Val = izlaz;
                Partner p = c.Partner.Single(x => x.SIFF == "B200");
                PProstor pp = c.PProstor.First(x => x.IDPod == 9999);
                // Invoice of 753.45 in the currency with numeric code 191; at the rate 7.53450
                // that is 753.45 / 7.5345 = 100, the amount expected after conversion.
                var r = new Rac
                {
                    IDPod = 9999, IDPProstor = pp.ID, IDBlagajna = c.Blagajna.First(x => x.IDPProstor == pp.ID).ID, Godina = 2022, VS = 710, Broj = 9,
                    IDPartner_Isporuka = p.ID, IDPartner_Racun = p.ID, DatIzrade = new DateTime(2022, 12, 20), DatIsporuke = new DateTime(2022, 12, 20),
                    DatDospijeca = new DateTime(2023, 1, 4), IDDrz = p.IDDrz, IDVal = c.Val.Single(x => x.KodNum == 191).ID, NP = 3,
                    TecValJed = 1, TecValIzn = 1, ValRac = 753.45m, PrimRac = 753.45m, SecRac = 100m, Napomena = "", SysTime = DateTime.Now
                };
                c.Rac.Add(r);
                c.SaveChanges();
                id = r.ID;
                // Numeric code 978 is EUR in ISO 4217; its ID is the currency the invoice must
                // carry afterwards.
                idEUR = c.Val.Single(x => x.KodNum == 978).ID;
            }

            var f = new EURConv { MainForm = new Form() };
            f.Show();
            // "Izvesti konverziju?": OK; ostale poruke se zatvaraju i pamte
            var poruke = new List<string>();
            // The conversion shows modal message boxes that block the Invoke call. A WinForms
            // timer still ticks inside the modal loop, so every 100 ms the handler records each
            // open box's text, answers OK and closes it. ToList copies the forms first because
            // closing one changes Application.OpenForms.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                {
                    poruke.Add(o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o) as string);
                    o.DialogResult = DialogResult.OK;
                    o.Close();
                }
            };
            t.Start();
            // The private click handler is invoked directly with null sender and arguments.
            f.GetType().GetMethod("BtnConvert_EUR_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
            t.Stop();
            f.Close();
            // The first recorded message is the confirmation prompt, and the second must be the
            // success message.
            Assert.Equal("Konverzija je uspješno završena!", poruke[1]);
            // Exactly one conversion log must land in the output directory.
            Assert.Single(Directory.GetFiles(izlaz, "*EUR_Conversion_Log.txt"));
            Assert.Equal("log", File.ReadAllText(stari));

            using (var c = new FenneLiaEntities())
            {
                Rac r = c.Rac.Single(x => x.ID == id);
                // The invoice now carries EUR, with both amounts at 100.
                Assert.Equal(idEUR, r.IDVal);
                Assert.Equal(100m, r.ValRac);
                Assert.Equal(100m, r.PrimRac);
                // The option text must record that the conversion was performed.
                Assert.StartsWith("Konverzija na EUR izvršena", c.Opc.Find("EUR_Conversion").Val);
            }
        }
    }
}
