/*
 * Exercises warehouse stock in company 9994 on the shared new database, with all writes going
 * through SKLHelper and SKLHelperIzracunStanja. The constructor runs before each test: it points
 * Cfg at the company and the admin user, and deletes the previous test's documents and stock rows.
 * On first use it also creates the company, one warehouse unit with its SklMod, and three
 * articles. Otvori opens a stock period, Dokument stores a document directly as the edit form
 * would, and Zaliha reads one stock row. Each test opens periods, adds documents, recalculates and
 * compares quantities and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Helper;
using FenneLia.Model;
using Xunit;

namespace FenneLia.Tests
{
    // Skladište na novoj bazi (kao DatabaseTests), u vlastitom poduzeću 9994: stanja, dokumenti i storno kroz SKLHelper.
    [Collection("Baza")]
    public class WarehouseTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        const int IDPod = 9994;
        static readonly DateTime D0 = new DateTime(2024, 1, 1), D1 = new DateTime(2024, 1, 2), D2 = new DateTime(2024, 2, 1);

        int idOrg, idRobaA, idRobaB, idUsluga;

        public WarehouseTests()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // Cfg must hold the company and user before any SKLHelper call, since the helpers
                // read them from there.
                Cfg.Instance.IDPod = IDPod;
                Cfg.Instance.IDUsr = ctx.Usr.Where(x => x.USR1 == "admin").First().ID;

                // ostaci prethodnog testa
                string org = "(SELECT ID FROM Org WHERE IDPod = " + IDPod + ")";
                // Document lines are deleted while their SklDok headers still exist, because the
                // subquery finds the lines through those headers.
                ctx.Database.ExecuteSqlCommand("DELETE FROM SklDokDet WHERE IDSklDok IN (SELECT ID FROM SklDok WHERE IDPod = " + IDPod + ")");
                ctx.Database.ExecuteSqlCommand("DELETE FROM SklDok WHERE IDPod = " + IDPod);
                ctx.Database.ExecuteSqlCommand("DELETE FROM SklZal WHERE IDOrg IN " + org);
                ctx.Database.ExecuteSqlCommand("DELETE FROM SklInv WHERE IDOrg IN " + org);

                // Company, warehouse and articles are created only once per database; the IDs
                // below are looked up on every run.
                if (ctx.Pod.Find(IDPod) == null)
                {
                    ctx.Pod.Add(new Pod { ID = IDPod, Naziv = "Skladište test", IDPartner = ctx.Pod.Find(9999).IDPartner, DigCertType = -1, OIB = "", SysTime = DateTime.Now });
                    Org skl = new Org { IDPod = IDPod, OJ = 10, Naziv = "Skladište", NazivKratki = "Skladište", Adresa = "", TIPOJ = 4, SysTime = DateTime.Now };
                    ctx.Org.Add(skl);
                    ctx.SaveChanges();
                    // kao EditOrganizacija kod upisa skladišta
                    SrcSklMod.InsertSklMod(skl, ctx, SKL_INVPER.Godisnja, false);
                    // Articles A and B use VKL 40 and the service uses VKL 33;
                    // OtvaranjeNovogStanja expects only VKL 40 articles to get stock rows.
                    ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "A", Naziv = "Materijal A", VKL = 40, SysTime = DateTime.Now });
                    ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "B", Naziv = "Materijal B", VKL = 40, SysTime = DateTime.Now });
                    ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "U", Naziv = "Usluga", VKL = 33, SysTime = DateTime.Now });
                    ctx.SaveChanges();
                }
                idOrg = ctx.Org.First(x => x.IDPod == IDPod && x.TIPOJ == 4).ID;
                idRobaA = ctx.Roba.First(x => x.IDPod == IDPod && x.IDENT == "A").ID;
                idRobaB = ctx.Roba.First(x => x.IDPod == IDPod && x.IDENT == "B").ID;
                idUsluga = ctx.Roba.First(x => x.IDPod == IDPod && x.IDENT == "U").ID;
            }
        }

        /// <summary>
        /// Opens a period through SKLHelper with the classes allowed by the warehouse's SKL_ISKL.
        /// It returns the newest SklInv of the warehouse by highest ID, taken to be the one just
        /// opened.
        /// </summary>
        SklInv Otvori(DateTime datum, SKLHelper.TipOtvaranja tip)
        {
            using (var ctx = new FenneLiaEntities())
            {
                SklMod sklMod = ctx.SklMod.First(x => x.IDOrg == idOrg);
                List<int> vkl = new SKLHelper(ctx).GetAllowedVKL((SKL_ISKL)sklMod.SKL_ISKL);
                Assert.True(new SKLHelper(ctx).OtvoriNovoStanje(datum, idOrg, vkl, tip, sklMod));
                return ctx.SklInv.Where(x => x.IDOrg == idOrg).OrderByDescending(x => x.ID).First();
            }
        }

        // dokument kakav SKLEditSklDok sprema: ulaz u skladište (primka) ili izlaz (izdatnica)
        int Dokument(VSDoc vs, SKL_UI ui, SKL_IDOK idok, DateTime datum, params Tuple<int, decimal, decimal>[] stavke)
        {
            using (var ctx = new FenneLiaEntities())
            {
                SklDok d = new SklDok
                {
                    IDPod = IDPod, VS = (int)vs, Broj = ctx.SklDok.Count(x => x.IDPod == IDPod).ToString(), DatDokumenta = datum,
                    U_IDOrg_Skl = ui == SKL_UI.Ulaz ? idOrg : (int?)null, I_IDOrg_Skl = ui == SKL_UI.Izlaz ? idOrg : (int?)null,
                    SKL_IDOK = (int)idok, IDVal = Cfg.Instance.PrimValID, TecValDat = datum, TecValJed = 1, TecValIzn = 1,
                    TecSecDat = datum, TecSecJed = 1, TecSecIzn = 1, BrojDokumentaTudjeg = "", Napomena = "", SysTime = DateTime.Now
                };
                int rb = 1;
                // Every line is placed on the default position returned by GetDefPozID.
                int idPoz = new SKLHelper(ctx).GetDefPozID();
                foreach (var s in stavke)
                {
                    d.SklDokDet.Add(new SklDokDet
                    {
                        RB = rb++, SKL_UI = (int)ui, IDRoba = s.Item1, IDSklPoz = idPoz, VRSTA = 1, Kol = s.Item2, Cijena = s.Item3,
                        Izn = s.Item2 * s.Item3, PrimCijena = s.Item3, PrimIzn = s.Item2 * s.Item3, SysTime = DateTime.Now
                    });
                }
                ctx.SklDok.Add(d);
                ctx.SaveChanges();
                // The ID is filled in by SaveChanges, so it is read only after saving.
                return d.ID;
            }
        }

        SklZal Zaliha(int idInv, int idRoba)
        {
            using (var ctx = new FenneLiaEntities())
            {
                // Single throws if the period has no row or more than one row for the article.
                return ctx.SklZal.Single(x => x.IDSklInv == idInv && x.IDRoba == idRoba);
            }
        }

        [Fact]
        public void StanjeNakonPrimkeIIzdatnice()
        {
            Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            SklInv tekuce = Otvori(D1, SKLHelper.TipOtvaranja.Tekuca);

            Dokument(VSDoc.PrimkaDobavljaca, SKL_UI.Ulaz, SKL_IDOK.Dojavljeno, D1.AddDays(5), Tuple.Create(idRobaA, 10m, 2m), Tuple.Create(idRobaB, 5m, 3m));
            // Both documents fall after D1, inside the period opened at D1.
            Dokument(VSDoc.Izdatnica, SKL_UI.Izlaz, SKL_IDOK.Dojavljeno, D1.AddDays(6), Tuple.Create(idRobaA, 4m, 2m));
            // nedojavljeni dokument ne mijenja stanje
            Dokument(VSDoc.Izdatnica, SKL_UI.Izlaz, SKL_IDOK.Nedojavljeno, D1.AddDays(7), Tuple.Create(idRobaA, 100m, 2m));

            // Only reported documents count: article A gets in 10, out 4, stock 6, whereas the 100
            // from the unreported issue would have made out 104.
            new SKLHelperIzracunStanja().IzracunStanja(tekuce);

            SklZal a = Zaliha(tekuce.ID, idRobaA), b = Zaliha(tekuce.ID, idRobaB);
            Assert.Equal(new[] { 10m, 4m, 6m }, new[] { a.Ulaz, a.Izlaz, a.Stanje });
            Assert.Equal(new[] { 5m, 0m, 5m }, new[] { b.Ulaz, b.Izlaz, b.Stanje });
        }

        [Fact]
        public void StornoDojavljenePrimke()
        {
            SklInv pocetno = Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            int id = Dokument(VSDoc.PrimkaDobavljaca, SKL_UI.Ulaz, SKL_IDOK.Dojavljeno, D0, Tuple.Create(idRobaA, 10m, 2m));
            new SKLHelperIzracunStanja().IzracunStanja(pocetno);
            Assert.Equal(10m, Zaliha(pocetno.ID, idRobaA).Stanje);

            int newID = 0;
            using (var ctx = new FenneLiaEntities())
            {
                // Storno creates the reversal document and returns its ID through newID.
                Assert.True(new SKLHelper(ctx).Storno(id, ref newID, pocetno.ID, idOrg));
            }

            using (var ctx = new FenneLiaEntities())
            {
                SklDok storno = ctx.SklDok.Include("SklDokDet").Single(x => x.ID == newID);
                // The reversal type is the original VS plus one, and both documents point at each
                // other through Veza_IDSklDok.
                Assert.Equal((int)VSDoc.PrimkaDobavljaca + 1, storno.VS);
                Assert.Equal(id, storno.Veza_IDSklDok);
                Assert.Equal(newID, ctx.SklDok.Find(id).Veza_IDSklDok);
                Assert.Equal(-10m, storno.SklDokDet.Single().Kol);
            }
            // No recalculation is run after the reversal, so a stock of 0 and a value of 0 (20 −
            // 20) show that Storno updates SklZal itself.
            SklZal a = Zaliha(pocetno.ID, idRobaA);
            Assert.Equal(0m, a.Stanje);
            Assert.Equal(0m, a.PrimStanje);
        }

        [Fact]
        public void OtvaranjeNovogStanja()
        {
            // početno: stavke za robu dozvoljenih vrsta klasa (usluge ne idu na skladište)
            SklInv pocetno = Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            Assert.Equal((int)SKL_TPS.Pocetno, pocetno.SKL_TPS);
            using (var ctx = new FenneLiaEntities())
            {
                var roba = ctx.SklZal.Where(x => x.IDSklInv == pocetno.ID).Select(x => x.IDRoba).ToList();
                Assert.Equal(new[] { idRobaA, idRobaB }.OrderBy(x => x), roba.OrderBy(x => x));
                Assert.DoesNotContain(idUsluga, roba);

                // inventura: upisani donos (kao SKLEditZal)
                SklZal z = ctx.SklZal.Single(x => x.IDSklInv == pocetno.ID && x.IDRoba == idRobaA);
                z.Donos = 7;
                // CalcZal recomputes the row's derived fields after Donos is changed by hand, as
                // the inventory form does.
                SKLHelper.CalcZal(z);
                ctx.SaveChanges();
            }

            SklInv prvo = Otvori(D1, SKLHelper.TipOtvaranja.Tekuca);
            Assert.Equal((int)SKL_TPS.Tekuce, prvo.SKL_TPS);
            Assert.Equal(7m, Zaliha(prvo.ID, idRobaA).Donos);
            // Opening the next period carries 7 as its Donos and records 7 as Predano on the
            // source period.
            Assert.Equal(7m, Zaliha(pocetno.ID, idRobaA).Predano);

            SklInv drugo = Otvori(D2, SKLHelper.TipOtvaranja.Tekuca);
            using (var ctx = new FenneLiaEntities())
            {
                SklInv staro = ctx.SklInv.Find(prvo.ID);
                Assert.Equal((int)SKL_TPS.Proslo, staro.SKL_TPS);
                // Opening at 2024-02-01 closes the previous current period as past, ending on
                // 2024-01-31; the opening period keeps its type.
                Assert.Equal(D2.AddDays(-1), staro.DatZavrsetka);
                Assert.Equal((int)SKL_TPS.Pocetno, ctx.SklInv.Find(pocetno.ID).SKL_TPS);
            }
            Assert.Equal(7m, Zaliha(drugo.ID, idRobaA).Donos);
            Assert.Equal(7m, Zaliha(drugo.ID, idRobaA).Stanje);
        }

        // preneseni donos robe s prometom u razdoblju zadržava vrijednost po cijeni iz prometa
        [Fact]
        public void DonosSPrometomZadrzavaVrijednost()
        {
            SklInv pocetno = Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            using (var ctx = new FenneLiaEntities())
            {
                SklZal z = ctx.SklZal.Single(x => x.IDSklInv == pocetno.ID && x.IDRoba == idRobaA);
                z.Donos = 7;
                SKLHelper.CalcZal(z);
                ctx.SaveChanges();
            }
            SklInv tekuce = Otvori(D1, SKLHelper.TipOtvaranja.Tekuca);
            Dokument(VSDoc.PrimkaDobavljaca, SKL_UI.Ulaz, SKL_IDOK.Dojavljeno, D1.AddDays(5), Tuple.Create(idRobaA, 10m, 2m));

            new SKLHelperIzracunStanja().IzracunStanja(tekuce);

            SklZal a = Zaliha(tekuce.ID, idRobaA);
            // 7 carried in plus 10 received give a stock of 17; the carried quantity takes the
            // receipt price 2, so the value is 17 × 2 = 34.
            Assert.Equal(new[] { 17m, 2m, 34m }, new[] { a.Stanje, a.PrimCijena, a.PrimStanje });
        }

        // novi dokument iz liste (TableList -> DataListHelper -> AddSklDok) ide u otvoreno stanje skladišta
        [Fact]
        public void NoviDokumentIzListeDobivaOtvorenoStanje()
        {
            Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            SklInv tekuce = Otvori(D1, SKLHelper.TipOtvaranja.Tekuca);
            // ButtonImages and a DataClass with the warehouse are set before the list and the edit
            // form are built.
            Cfg.Instance.ButtonImages = new ImageList();
            var tl = new TableListSkl { DataClass = new SrcSklDok { IDOrg = idOrg } };
            var frm = new SKLEditSklDok { EditMode = FormEditMode.New };

            tl.AddSklDok(frm);

            // The new document must get the current period opened at D1, not the opening period.
            Assert.Equal(tekuce.ID, frm.IDSklInv);
        }

        // dojavljeni dokument u formi SKLEditSklDok: polja ambalaže robe, brisanje stavke koje zaliha ne dopušta, spremanje storna
        [Fact]
        public void DokumentUFormi()
        {
            SklInv pocetno = Otvori(D0, SKLHelper.TipOtvaranja.Pocetno);
            int primka = Dokument(VSDoc.PrimkaDobavljaca, SKL_UI.Ulaz, SKL_IDOK.Dojavljeno, D0, Tuple.Create(idRobaA, 10m, 2m));
            Dokument(VSDoc.Izdatnica, SKL_UI.Izlaz, SKL_IDOK.Dojavljeno, D0, Tuple.Create(idRobaA, 4m, 2m));
            Dokument(VSDoc.PrimkaDobavljaca, SKL_UI.Ulaz, SKL_IDOK.Dojavljeno, D0, Tuple.Create(idRobaB, 5m, 3m));
            int izdatnicaB = Dokument(VSDoc.Izdatnica, SKL_UI.Izlaz, SKL_IDOK.Dojavljeno, D0, Tuple.Create(idRobaB, 2m, 3m));
            // After recalculation article A stands at 10 − 4 = 6 and article B at 5 − 2 = 3.
            new SKLHelperIzracunStanja().IzracunStanja(pocetno);
            int storno = 0;
            Roba sAmbalazom;
            using (var ctx = new FenneLiaEntities())
            {
                Assert.True(new SKLHelper(ctx).Storno(izdatnicaB, ref storno, pocetno.ID, idOrg));
                // roba s ambalažom (kutija od 10), bez transportnog pakiranja; vrsta klase izvan stanja skladišta
                Roba kutija = ctx.Roba.FirstOrDefault(x => x.IDPod == IDPod && x.IDENT == "K")
                    ?? ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "K", Naziv = "Kutija", VKL = 33, JM = 2, SysTime = DateTime.Now });
                // The ?? returns an existing article on reruns, so K and KA are added only once
                // per database.
                ctx.SaveChanges();
                sAmbalazom = ctx.Roba.FirstOrDefault(x => x.IDPod == IDPod && x.IDENT == "KA")
                    ?? ctx.Roba.Add(new Roba { IDPod = IDPod, IDENT = "KA", Naziv = "U kutiji", VKL = 33, JM = 2, IDRobaAmb = kutija.ID, BJTP = 10, SysTime = DateTime.Now });
                ctx.SaveChanges();
            }
            Cfg.Instance.ButtonImages = new ImageList();
            // The cache is loaded before the forms are created, because the forms are opened
            // against this configuration.
            Cfg.Instance.Cache = new Other.Cache();
            Cfg.Instance.Cache.LoadCache();
            Func<int, SKLEditSklDok> forma = id =>
            {
                // Each form edits one stored document in the opening period and is shown so its
                // controls exist.
                var frm = new SKLEditSklDok { EditMode = FormEditMode.Edit, MainForm = new Form(), IDRec = id, IDOrg = idOrg, IDSklInv = pocetno.ID };
                frm.Show();
                return frm;
            };
            // Reads a private field of the form by reflection.
            Func<Form, string, object> polje = (frm, name) => typeof(SKLEditSklDok).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // Invokes a private method: DelStavka takes no arguments, and the others are event
            // handlers given a null sender and null event arguments.
            Action<Form, string> pozovi = (frm, name) => typeof(SKLEditSklDok).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, name == "DelStavka" ? null : new object[] { null, null });

            var f = forma(primka);
            // ambalaža: vidi se broj kutija koji se sprema u stavku, a ne broj paketa
            ((Forms.Helper.EditButtonHolder)polje(f, "edtRob_")).Rec = sAmbalazom;
            // Validating the KA article shows the box count field and hides the package count
            // field.
            pozovi(f, "EdtRoba_Validated");
            Assert.True(((Control)polje(f, "txtKolAmb")).Visible);
            Assert.False(((Control)polje(f, "txtKolPak")).Visible);

            // brisanje ulaza od 10 ostavilo bi zalihu -4: poruka, stavka ostaje u dokumentu
            Assert.Contains("nije dozvoljena negativna zaliha", CodeTablesTests.Poruka(() => pozovi(f, "DelStavka")));
            Assert.Equal(1, ((DevExpress.XtraGrid.Views.Grid.GridView)polje(f, "gv")).RowCount);
            // The grid still has one row and the document keeps its line with RB 1.
            Assert.Equal(1, ((SklDok)polje(f, "rec")).SklDokDet.Single().RB);
            f.Dispose();

            // storno izdatnice sprema skladište koje predaje i vrste strana kao izdatnica
            f = forma(storno);
            // The reversal of the issue slip must save, with the issuing warehouse and the same
            // side types as an issue slip.
            Assert.True(f.SaveRecord());
            SklDok dok = (SklDok)polje(f, "rec");
            Assert.Equal(idOrg, dok.I_IDOrg_Skl);
            Assert.Equal(new[] { (int)SKL_TIP.Skladiste, (int)SKL_TIP.RJ }, new[] { dok.SKL_TIPI, dok.SKL_TIPU });
            f.Dispose();
        }
    }
}
