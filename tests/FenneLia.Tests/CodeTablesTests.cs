/*
 * Creates code-table records as a user would: it shows the edit form in New or Edit mode, fills
 * its private editors through reflection and calls Save. It then reads the result back from the
 * database, the list data sources and the cache. Otvori builds and shows forms, and Editor reaches
 * their private controls. Greska reads validation errors, Poruka and Spremi catch message boxes,
 * and Lista flattens list rows into dictionaries. The constructor refreshes the global
 * Cfg.Instance before each test, because all tests of the "Baza" collection share it and the
 * database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Model;
using Xunit;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia.Tests
{
    // Šifrarnici: novi zapis kroz formu za uređivanje (kako je otvara DataListHelper), spremanje, čitanje iz baze i liste.
    [Collection("Baza")]
    public class CodeTablesTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        /// <summary>
        /// Every form opened by Otvori gets this form as its MainForm.
        /// </summary>
        readonly Form glavna = new Form();

        /// <summary>
        /// Runs before each test; the cache is reloaded so that records saved by earlier tests are
        /// in it.
        /// </summary>
        public CodeTablesTests()
        {
            using (var ctx = new FenneLiaEntities())
            {
                Cfg.Instance.IDPod = 9999;
                Cfg.Instance.IDUsr = ctx.Usr.Where(x => x.USR1 == "admin").First().ID;
                Cfg.Instance.ButtonImages = new ImageList();
                Cfg.Instance.Cache = new Other.Cache();
                Cfg.Instance.Cache.LoadCache();
            }
        }

        /// <summary>
        /// Mode, main form, a test module entry and the record ID are set before Show, with
        /// addParams run in between. This puts values such as a group type or partner ID in place
        /// when the form is shown. For new records id stays null.
        /// </summary>
        T Otvori<T>(FormEditMode mode, object id = null, Action<T> addParams = null) where T : XtraFormEditable
        {
            var f = (XtraFormEditable)Activator.CreateInstance(typeof(T));
            f.EditMode = mode;
            f.MainForm = glavna;
            f.Module = new MenuItem { PrgCode = "TEST", PrgName = typeof(T).Name };
            f.IDRec = id;
            addParams?.Invoke((T)f);
            f.Show();
            return (T)f;
        }

        /// <summary>
        /// Returns a private instance field of the form by name; the cast fails if T does not match
        /// the field's type.
        /// </summary>
        static T Editor<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static string Greska(XtraFormEditable f, string editor)
        {
            // The form's validator keeps its DXErrorProvider in a private field, and the text
            // returned is the error set for the named editor.
            object ep = f.val.GetType().GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f.val);
            return ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)ep).GetError(Editor<Control>(f, editor));
        }

        // Spremanje s porukom (MessageBox) koju forma pokaže: poruka se zatvara i vraća.
        static bool Spremi(XtraFormEditable f, out string poruka)
        {
            // ok is assigned inside the action, so it carries Save's result out past Poruka.
            bool ok = false;
            poruka = Poruka(() => ok = f.Save(false));
            return ok;
        }

        // Poruka (MessageBox) koju radnja pokaže: zatvara se i vraća (Mono drži tekst u msgbox_text).
        internal static string Poruka(Action radnja)
        {
            // While radnja runs, even if it is blocked in a modal box, a WinForms timer ticks
            // every 100 ms and closes each open message box, keeping its text. If several appear
            // only the last text is returned; null means none appeared.
            string tekst = null;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form removes it from that collection
                // during the loop.
                foreach (Form o in new ArrayList(Application.OpenForms))
                {
                    if (o.GetType().Name.Contains("MessageBox"))
                    {
                        // Falls back to the window title when the private text field is not found.
                        tekst = o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o) as string ?? o.Text;
                        o.Close();
                    }
                }
            };
            t.Start();
            radnja();
            t.Stop();
            return tekst;
        }

        static List<Dictionary<string, object>> Lista(MasterSource src)
        {
            var rows = new List<Dictionary<string, object>>();
            // The list's queryable source is enumerated and each row becomes a dictionary of its
            // public property names and values. This lets tests check projected columns such as
            // KlasNaziv without knowing the row type.
            foreach (object r in (IEnumerable)src.DataSource().QueryableSource)
            {
                rows.Add(r.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(r)));
            }
            return rows;
        }

        [Fact]
        public void PorezSeSpremaSaStopamaINeispravnaStopaSeOdbija()
        {
            // New tax: code and name go into the editors, and rates are added straight to the
            // grid's bound list.
            var f = Otvori<EditPorez>(FormEditMode.New);
            Editor<TextEdit>(f, "txtKod").Text = "TST";
            Editor<TextEdit>(f, "txtNaziv").Text = "Testni porez";
            var stope = (IList<PorezDet>)Editor<DevExpress.XtraGrid.GridControl>(f, "gc").DataSource;
            stope.Add(new PorezDet { Stopa = 120, DatumPrimjene = new DateTime(2024, 1, 1), DatumDo = new DateTime(2050, 1, 1), PORTIP = (int)PORTIP.PoreznaStopa, Napomena = "" });

            // A rate of 120 lies outside 0–100, so saving is refused with this message.
            Assert.False(Spremi(f, out string poruka));
            Assert.Equal("Stopa mora biti u rasponu od 0 do 100!", poruka);

            // Correcting the rate to 12 and adding a 0 rate of type Skip makes the record valid.
            stope[0].Stopa = 12;
            stope.Add(new PorezDet { Stopa = 0, DatumPrimjene = new DateTime(2024, 1, 1), DatumDo = new DateTime(2050, 1, 1), PORTIP = (int)PORTIP.Skip, Napomena = "" });
            Assert.True(Spremi(f, out poruka));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                Porez p = ctx.Porez.Single(x => x.Kod == "TST");
                // Both rates are stored under the new tax, 0 before 12 after ordering.
                Assert.Equal(new[] { 0M, 12M }, ctx.PorezDet.Where(x => x.IDPorez == p.ID).Select(x => x.Stopa).OrderBy(x => x).ToArray());
                Assert.Contains(Lista(new DPorez()), r => (string)r["Kod"] == "TST");
            }
            // stope idu u cache poreza (izbor poreza na robi i računima)
            Assert.Contains(Cfg.Instance.Cache.Por.Values, x => x.Kod == "TST" && x.Stopa == 12);
        }

        [Fact]
        public void GrupaPartneraJeZajednickaIDvostrukaSifraSeOdbija()
        {
            // addParams sets KLSTIP before Show, so the form creates a partner group.
            var f = Otvori<EditKlas>(FormEditMode.New, null, x => x.KLSTIP = KLSTIP.Partneri);
            Editor<TextEdit>(f, "txtSifra").Text = "0000";
            Editor<TextEdit>(f, "txtNaziv").Text = "Kupci";

            // Code 0000 already exists as a group, so saving fails and the error sits on the code
            // editor.
            Assert.False(f.Save(false));
            Assert.Equal("Grupa sa šifrom 0000 već postoji!", Greska(f, "txtSifra"));

            Editor<TextEdit>(f, "txtSifra").Text = "K1";
            Assert.True(f.Save(false));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                Klas k = ctx.Klas.Single(x => x.Sifra == "K1");
                // The group is stored with IDPod int.MinValue rather than the current company
                // 9999.
                Assert.Equal(int.MinValue, k.IDPod);
                Assert.Equal((int)KLSTIP.Partneri, k.KLSTIP);
            }
            // The group list filters by type, so K1 appears under partners and not under goods.
            Assert.Contains(Lista(new SrcKlas { KLSTIP = KLSTIP.Partneri }), r => (string)r["Sifra"] == "K1");
            Assert.DoesNotContain(Lista(new SrcKlas { KLSTIP = KLSTIP.Roba }), r => (string)r["Sifra"] == "K1");
        }

        [Fact]
        public void PartnerSNeispravnimOIBSeOdbijaAIBANSeSpremaBezRazmaka()
        {
            // All required partner fields are filled so that only the OIB can fail validation.
            var f = Otvori<EditPartner>(FormEditMode.New);
            Editor<TextEdit>(f, "txtSIFF").Text = "P100";
            Editor<TextEdit>(f, "txtNaziv").Text = "Kupac d.o.o.";
            Editor<TextEdit>(f, "txtNazivKratki").Text = "Kupac";
            Editor<TextEdit>(f, "txtUlica").Text = "Ilica 1";
            Editor<ButtonEdit>(f, "edtMjesto").Text = "Zagreb";
            Editor<TextEdit>(f, "txtPTT").Text = "10000";
            Editor<TextEdit>(f, "txtPTTNaziv").Text = "Zagreb";
            Editor<TextEdit>(f, "txtOIB").Text = "12345678901";
            var ibani = (IList<PartnerIBAN>)Editor<DevExpress.XtraGrid.GridControl>(f, "gcIBAN").DataSource;
            // The IBAN is entered with spaces.
            ibani.Add(new PartnerIBAN { Prioritet = 1, IBAN = "HR12 1001 0051 8630 0016 0", SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr });

            // The first OIB fails the check and saving is refused with an error on txtOIB; the
            // second value passes.
            Assert.False(f.Save(false));
            Assert.False(string.IsNullOrEmpty(Greska(f, "txtOIB")));

            Editor<TextEdit>(f, "txtOIB").Text = "69435151530";
            Assert.True(f.Save(false));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                Partner p = ctx.Partner.Single(x => x.SIFF == "P100");
                Assert.Equal("69435151530", p.OIB);
                // The spaces are removed before the IBAN is stored.
                Assert.Equal("HR1210010051863000160", ctx.PartnerIBAN.Single(x => x.IDPartner == p.ID).IBAN);
            }
            // The list row shows the stored IBAN and "Negrupirano" as group name, since no group
            // was set in the form.
            Assert.Contains(Lista(new SrcPartner()), r => (string)r["SIFF"] == "P100" && (string)r["IBAN"] == "HR1210010051863000160" && (string)r["KlasNaziv"] == "Negrupirano");
        }

        // brisanje IBAN-a u tablici sortiranoj po prioritetu briše označeni redak
        [Fact]
        public void BrisanjeIBANaUSortiranojTabliciBriseOznaceni()
        {
            int idPartner;
            using (var ctx = new FenneLiaEntities())
            {
                var b = ctx.Partner.First(x => x.SIFF == "B200");
                // The partner copies group, country, type and sector from B200 and gets two IBANs,
                // the priority-2 one added first.
                var p = new Partner
                {
                    SIFF = "P200", Naziv = "Dobavljač d.o.o.", NazivKratki = "Dobavljač", IDKlas = b.IDKlas, IAKT = 1, Ulica = "Ilica 1", Mjesto = "Zagreb",
                    PTT = "10000", PTTNaziv = "Zagreb", IDDrz = b.IDDrz, IDOrg = ctx.Org.First(x => x.IDPod == 9999 && x.OJ == 0).ID, OIB = "98765432106",
                    TIP = b.TIP, TIPPDV = 1, RACPOR = 1, SEKTOR = b.SEKTOR, Napomena = "", URL = "", Email = "", SysTime = DateTime.Now
                };
                p.PartnerIBAN.Add(new PartnerIBAN { Prioritet = 2, IBAN = "HR1723600001101234565", SysTime = DateTime.Now });
                p.PartnerIBAN.Add(new PartnerIBAN { Prioritet = 1, IBAN = "HR1210010051863000160", SysTime = DateTime.Now });
                ctx.Partner.Add(p);
                ctx.SaveChanges();
                idPartner = p.ID;
            }

            var f = Otvori<EditPartner>(FormEditMode.Edit, idPartner);
            // The grid is sorted by priority, so row handle 0 is the priority-1 IBAN even though
            // it was added second. DelIBAN removes that focused row, and only the priority-2 IBAN
            // must remain.
            Editor<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvIBAN").FocusedRowHandle = 0;
            f.GetType().GetMethod("DelIBAN", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Assert.True(f.Save(false));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                Assert.Equal("HR1723600001101234565", ctx.PartnerIBAN.Single(x => x.IDPartner == idPartner).IBAN);
            }
        }

        // Info liste (RecInfoMaster) i kartica Cjenici partnera (EditPartner.DisplayCjenik): izravni upiti na bazu programa
        [Fact]
        public void InfoZapisaICjeniciPartnera()
        {
            int idPartner;
            Kat kat;
            using (var ctx = new FenneLiaEntities())
            {
                Partner p = ctx.Partner.First(x => x.SIFF == "B200");
                // A fixed change time and user make the info text predictable; the agreement ties
                // B200 to the company's first catalogue for 2025.
                p.SysUser = Cfg.Instance.IDUsr;
                p.SysTime = new DateTime(2025, 3, 4, 10, 11, 12);
                kat = ctx.Kat.First(x => x.IDPod == 9999);
                ctx.KatPartner.Add(new KatPartner { IDPod = 9999, IDPartner = p.ID, IDKatCij = kat.ID, VrijediOd = new DateTime(2025, 1, 1), VrijediDo = new DateTime(2025, 12, 31), SysTime = DateTime.Now });
                ctx.SaveChanges();
                idPartner = p.ID;
            }

            // RecInfo shows its text in a message box, which Poruka closes and returns.
            Assert.StartsWith("Korisnik: Admin korisnik\r\nZadnja promjena: 04.03.2025 10:11:12", Poruka(() => new SrcPartner().RecInfo(idPartner)));

            var f = Otvori<EditPartner>(FormEditMode.Edit, idPartner);
            // DisplayCjenik is private; the grid view is taken before Close and is read
            // afterwards.
            f.GetType().GetMethod("DisplayCjenik", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            var gv = Editor<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvCij");
            f.Close();
            Assert.Equal(1, gv.RowCount);
            Assert.Equal(new DateTime(2025, 1, 1), gv.GetRowCellValue(0, "VrijediOd"));
            Assert.Equal(kat.KAT1, gv.GetRowCellValue(0, "Cijene"));
            // The catalogue column must be captioned "Cjenik".
            Assert.Equal("Cjenik", gv.Columns["Cijene"].Caption);
        }

        // Novi cjenik partnera (EditKatPartner kako ga otvara EditPartner): skriveni katalozi rabata i poreza smiju biti prazni
        [Fact]
        public void NoviCjenikPartneraSeSpremaANepoznatiSeOdbija()
        {
            int idPartner;
            Kat kat;
            using (var ctx = new FenneLiaEntities())
            {
                // Partner with code "0"; the Single below expects this agreement to be its only
                // one.
                idPartner = ctx.Partner.First(x => x.SIFF == "0").ID;
                kat = ctx.Kat.First(x => x.IDPod == 9999);
            }
            var f = Otvori<EditKatPartner>(FormEditMode.New, null, x => x.IDPartner = idPartner);
            // An unknown catalogue code is refused, with the error on the catalogue editor.
            Editor<ButtonEdit>(f, "edtKatCij").Text = "NEMA";
            Assert.False(f.Save(false));
            Assert.Equal("Nema kataloga sa šifrom NEMA!", Greska(f, "edtKatCij"));

            Editor<ButtonEdit>(f, "edtKatCij").Text = kat.KAT1;
            Assert.True(f.Save(false));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                KatPartner kp = ctx.KatPartner.Single(x => x.IDPartner == idPartner);
                Assert.Equal(kat.ID, kp.IDKatCij);
                // The rebate catalogue is stored equal to the chosen price catalogue.
                Assert.Equal(kat.ID, kp.IDKatRab);
            }
        }

        [Fact]
        public void OIBSeProvjeravaSamoKodDrugihPartnera()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // EditPartner (txtOIB) šalje ID partnera koji se uređuje; novi partner ima ID 0
                Partner p = ctx.Partner.Find(ctx.Pod.Find(9999).IDPartner);
                var v = new Validation.FenneLiaVal(ctx);
                // Param carries the ID of the partner being edited. The partner's own OIB passes
                // for its own ID, but with ID 0 the check names the owner by code and name.
                Assert.True(v.ExistsOIB(new CALNELIA.Validation.ValParamObject { Val = p.OIB, Param = new object[] { p.ID } }).IsValid);
                Assert.Equal("OIB " + p.OIB + " već postoji kod partnera " + p.SIFF + " " + p.Naziv + "!",
                    v.ExistsOIB(new CALNELIA.Validation.ValParamObject { Val = p.OIB, Param = new object[] { 0 } }).Error);
            }
        }

        [Fact]
        public void RobaSCijenomUOsnovnomCjenikuINeispravnimEANom()
        {
            // New article with a price, a 25 % PDV rate from the cache and a five-digit EAN.
            var f = Otvori<EditRoba>(FormEditMode.New);
            Editor<TextEdit>(f, "txtIDENT").Text = "R100";
            Editor<TextEdit>(f, "txtNaziv").Text = "Vijak M8";
            Editor<TextEdit>(f, "txtCijena").Text = 12.5M.ToString();
            Editor<GridLookUpEdit>(f, "lkpPorezDet").EditValue = Cfg.Instance.Cache.Por.Values.First(x => x.Kod == "PDV" && x.Stopa == 25).IDPorDet;
            Editor<TextEdit>(f, "txtEAN").Text = "12345";

            // Five digits is none of the allowed lengths; after it is cleared, an empty EAN is
            // accepted.
            Assert.False(f.Save(false));
            Assert.Equal("EAN 12345 mora imati 8, 12, 13 ili 14 znamenki!", Greska(f, "txtEAN"));

            Editor<TextEdit>(f, "txtEAN").Text = "";
            Assert.True(f.Save(false));
            f.Close();

            using (var ctx = new FenneLiaEntities())
            {
                Roba r = ctx.Roba.Single(x => x.IDENT == "R100" && x.IDPod == 9999);
                // The price goes into a single Uvj row whose catalogue has UVJPOR 1.
                Uvj u = ctx.Uvj.Single(x => x.IDRoba == r.ID);
                Assert.Equal(12.5M, u.Cijena);
                Assert.Equal(1, ctx.Kat.Find(u.IDKat).UVJPOR);
            }
            // lista robe sa zadnjom cijenom (zadana opcija PR_RobaPrikazZadnjeCijene)
            Assert.Contains(Lista(new SrcRoba()), r => (string)r["IDENT"] == "R100" && (decimal?)r["Cijena"] == 12.5M && (string)r["KlasNaziv"] == "Ostala roba");
        }

        [Fact]
        public void TecajnaListaSeUcitavaZaNoveDaneAPostojeciSamoNaZahtjev()
        {
            var dan = new DateTime(2024, 3, 1);
            // A local rate service on port 18475 serves tecajevi.csv from the test's base
            // directory, and disposing it ends the block.
            using (var servis = new RateService.Servis(18475, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tecajevi.csv")))
            {
                servis.Start();
                var l = new Loaders.ExchangeRateLoader();
                var valute = new List<string>();
                // Progress reports each loaded currency code.
                l.Progress += (d, val, valn) => valute.Add(val);

                l.Load(dan, dan, false);
                Assert.Contains("USD", valute);
                // Opens a new context on every call so the rates come fresh from the database; the
                // day's three rates are ordered by VRK.
                decimal[] Usd()
                {
                    using (var ctx = new FenneLiaEntities())
                    {
                        int idUsd = ctx.Val.Single(x => x.Kod == "USD").ID;
                        return ctx.Tecaj.Where(x => x.Datum == dan && x.IDVal == idUsd).OrderBy(x => x.VRK).Select(x => x.Tecaj1).ToArray();
                    }
                }
                Assert.Equal(new[] { 1.0746M, 1.08M, 1.0854M }, Usd());

                using (var ctx = new FenneLiaEntities())
                {
                    // The day's rates are overwritten directly in SQL.
                    ctx.Database.ExecuteSqlCommand("UPDATE Tecaj SET Tecaj = 2 WHERE Datum = @p0", dan);
                }
                // Without force an already loaded day is left alone, so the 2s stay; with force
                // set to true the day is loaded again and the service's rates come back.
                l.Load(dan, dan, false);
                Assert.Equal(new[] { 2M, 2M, 2M }, Usd());
                l.Load(dan, dan, true);
                Assert.Equal(new[] { 1.0746M, 1.08M, 1.0854M }, Usd());
            }
        }
    }
}
