using System;
using System.Data.Entity;
using System.Linq;
using CALNELIA.Utility;
using FenneLia.Model;
using Xunit;

namespace FenneLia.Tests
{
    // FenneLiaEntities on PostgreSQL (connection string FenneLiaEntities in App.config, database fennelia_test):
    // the database is made anew by the program's own initializer and seed.
    [Collection("Baza")]
    public class DatabaseTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        /// <summary>
        /// Shared fixture. xUnit makes one instance per test class that uses it, so each such class
        /// starts from a database dropped and rebuilt here. Collection "Baza" keeps these classes
        /// from running at the same time.
        /// </summary>
        public class NovaBaza
        {
            public NovaBaza()
            {
                // The delete runs in its own context, which is disposed before a fresh context
                // runs the initializer.
                using (var ctx = new FenneLiaEntities())
                {
                    if (ctx.Database.Exists())
                        ctx.Database.Delete();
                }
                using (var ctx = new FenneLiaEntities())
                {
                    // Builds and seeds the schema through the program's own initializer, so the
                    // seed data under test is the program's own.
                    ctx.Database.Initialize(false);
                }
            }
        }

        /// <summary>
        /// Checks the seed rows that the program reads at startup and at login.
        /// </summary>
        [Fact]
        public void NovaBazaImaOsnovnePodatke()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // što čita Cache.LoadCache
                Assert.Single(ctx.Val.Where(x => x.KodNum == 978));
                Assert.Single(ctx.Val.Where(x => x.KodNum == 191));
                Assert.NotNull(ctx.Drz.Where(x => x.Kod2 == "HR").FirstOrDefault());
                Assert.NotNull(ctx.Konto.Where(x => x.Konto1 == "120").FirstOrDefault());
                Assert.NotEmpty(ctx.Porez.Join(ctx.PorezDet, p => p.ID, pd => pd.IDPorez, (p, pd) => pd).ToList());
                Assert.NotEqual("", ctx.Opc.Find("EUR_Conversion").Val);
                // svaka stavka izbornika ima svoj program (FormDispatcher.CheckAuth)
                var prg = ctx.Prg.Select(x => x.PRG1).ToList();
                // Every menu entry must point to an existing program code. An entry without one
                // fails this assert.
                Assert.All(ctx.Menu.OrderBy(x => x.Order).ToList(), m => Assert.Contains(m.PrgCode, prg));
                // Login: poduzeće 9999 s partnerom
                Pod pod = ctx.Pod.Find(9999);
                // Seeded company 9999 must be linked to a partner. Find returns null otherwise,
                // and the next line throws.
                Assert.Equal("12345678901", ctx.Partner.Find(pod.IDPartner).OIB);
            }
        }

        [Theory]
        [InlineData("admin", "admin", 999)]
        [InlineData("Demo", "demo", 9)]
        public void PrijavaKaoLogin(string user, string pass, int tusr)
        {
            using (var ctx = new FenneLiaEntities())
            {
                // Forms/Login.cs: kriptirana lozinka, usporedba bez obzira na velika i mala slova
                string lozinka = StringCipher.Encrypt(pass);
                // Both sides are lower-cased, so letter case is ignored. The match also needs
                // StringCipher.Encrypt to give the same text for the same password.
                var usr = ctx.Usr.Where(x => x.USR1.ToLower() == user.ToLower() && x.Lozinka.ToLower() == lozinka.ToLower()).ToList();
                Assert.Equal(tusr, Assert.Single(usr).TUSR);
                // A wrong stored password must find no user.
                Assert.Empty(ctx.Usr.Where(x => x.USR1.ToLower() == user.ToLower() && x.Lozinka == "x").ToList());
            }
        }

        [Fact]
        public void UpisIdentitetaIZadanogKljuca()
        {
            int id;
            using (var ctx = new FenneLiaEntities())
            {
                var log = new AppLog { IDPod = 9999, Module = "FenneLia - Login", Message = "Prijava na sustav", SysTime = DateTime.Now };
                ctx.AppLog.Add(log);
                // The company is inserted with an explicit key 9998. On a second run against the
                // same database this key would clash.
                ctx.Pod.Add(new Pod { ID = 9998, Naziv = "Drugo poduzeće", IDPartner = ctx.Pod.Find(9999).IDPartner, DigCertType = -1, OIB = "", SysTime = DateTime.Now });
                ctx.SaveChanges();
                // ID is read only after SaveChanges, because the database assigns it on insert.
                id = log.ID;
                Assert.True(id > 0);
            }
            // A new context, so the values come from the database and not from tracked objects.
            using (var ctx = new FenneLiaEntities())
            {
                Assert.Equal("Prijava na sustav", ctx.AppLog.Find(id).Message);
                Pod pod = ctx.Pod.Find(9998);
                Assert.Equal("Drugo poduzeće", pod.Naziv);
                // SysVer is not set on insert, so a non-null value here must have been filled in
                // on save.
                Assert.NotNull(pod.SysVer);
                pod.Naziv = "Drugo poduzeće d.o.o.";
                ctx.SaveChanges();
            }
        }

        [Fact]
        public void UcitavanjeVeze()
        {
            using (var ctx = new FenneLiaEntities())
            {
                Ozn jm = ctx.Ozn.Find("JM");
                Assert.Contains(jm.Ozv, x => x.Vri == 2 && x.Naziv == "kom");
                // Include loads Porez in the same query. Without it, pd.Porez depends on lazy
                // loading.
                PorezDet pd = ctx.PorezDet.Include("Porez").First(x => x.Stopa == 25);
                Assert.Equal("PDV", pd.Porez.Kod);
            }
        }

        [Fact]
        public void SqlNaredbaPrograma()
        {
            using (var ctx = new FenneLiaEntities())
            {
                // SKZatvaranje: brisanje zatvaranja
                Assert.Equal(0, ctx.Database.ExecuteSqlCommand("DELETE FROM Ztv"));
            }
        }
    }
}
