using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using Xunit;

namespace FenneLia.Tests
{
    // The EF6 provider for PostgreSQL (stubs/EF6Npgsql) on a small model of its own; PostgreSQL on 127.0.0.1
    // (connection string EF6NpgsqlTest in App.config). The program's own model is tested in its own file.
    public class EF6NpgsqlTests : IClassFixture<EF6NpgsqlTests.Baza>
    {
        public class Grupa
        {
            public int ID { get; set; }
            public string Naziv { get; set; }
            public virtual ICollection<Artikl> Artikl { get; set; }
        }

        public class Artikl
        {
            public int ID { get; set; }
            public int IDGrupa { get; set; }
            [MaxLength(10)]
            public string Sifra { get; set; }
            public string Naziv { get; set; }
            public decimal Cijena { get; set; }
            public DateTime Datum { get; set; }
            public int Order { get; set; }
            [Timestamp]
            public byte[] SysVer { get; set; }
            [ForeignKey("IDGrupa")]
            public virtual Grupa Grupa { get; set; }
        }

        public class TestContext : DbContext
        {
            public TestContext() : base("name=EF6NpgsqlTest") { }
            public DbSet<Grupa> Grupa { get; set; }
            public DbSet<Artikl> Artikl { get; set; }
            protected override void OnModelCreating(DbModelBuilder mb)
            {
                mb.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
            }
        }

        // the database made anew from the model, with two groups of three articles
        public class Baza
        {
            public Baza()
            {
                Database.SetInitializer<TestContext>(null);
                using (var ctx = new TestContext())
                {
                    if (ctx.Database.Exists())
                        ctx.Database.Delete();
                    ctx.Database.Create();
                    var a = new Grupa { Naziv = "Roba" };
                    var b = new Grupa { Naziv = "Usluge" };
                    ctx.Grupa.Add(a);
                    ctx.Grupa.Add(b);
                    for (int i = 1; i <= 3; i++)
                    {
                        ctx.Artikl.Add(new Artikl { Grupa = a, Sifra = "R" + i, Naziv = "Roba " + i, Cijena = i * 10.5m, Datum = new DateTime(2024, 1, i), Order = i });
                        ctx.Artikl.Add(new Artikl { Grupa = b, Sifra = "U" + i + "   ", Naziv = "Usluga " + i, Cijena = i, Datum = new DateTime(2024, 2, i), Order = i });
                    }
                    ctx.SaveChanges();
                }
            }
        }

        [Fact]
        public void InsertReadsBackIdentityKey()
        {
            using (var ctx = new TestContext())
            {
                var g = new Grupa { Naziv = "Nova" };
                ctx.Grupa.Add(g);
                ctx.SaveChanges();
                Assert.True(g.ID > 2);
                using (var ctx2 = new TestContext())
                    Assert.Equal("Nova", ctx2.Grupa.Single(x => x.ID == g.ID).Naziv);
                Assert.Equal(1, ctx.Database.ExecuteSqlCommand("DELETE FROM Grupa WHERE ID = " + g.ID));
            }
        }

        [Fact]
        public void JoinGroupOrderSkipTake()
        {
            using (var ctx = new TestContext())
            {
                var zbroj = (from a in ctx.Artikl
                             join g in ctx.Grupa on a.IDGrupa equals g.ID
                             group a by g.Naziv into grp
                             orderby grp.Key descending
                             select new { grp.Key, Iznos = grp.Sum(x => x.Cijena), Broj = grp.Count() }).ToList();
                Assert.Equal(new[] { "Usluge", "Roba" }, zbroj.Select(x => x.Key));
                Assert.Equal(63m, zbroj[1].Iznos);
                Assert.Equal(3, zbroj[0].Broj);

                var stranica = ctx.Artikl.Include(x => x.Grupa).OrderBy(x => x.Datum).Skip(2).Take(2).ToList();
                Assert.Equal(new[] { "R3", "U1   " }, stranica.Select(x => x.Sifra));
                Assert.Equal("Usluge", stranica[1].Grupa.Naziv);
                Assert.Equal(2, ctx.Artikl.Count(x => x.Datum.Month == 2 && x.Order >= 2 && x.Grupa.Artikl.Any()));
            }
        }

        [Fact]
        public void QueriesWhileAnotherIsRead()
        {
            using (var ctx = new TestContext())
            {
                int n = 0;
                foreach (var g in ctx.Grupa.Where(x => x.ID <= 2))
                    n += g.Artikl.Count + ctx.Artikl.Count(x => x.IDGrupa == g.ID);
                Assert.Equal(12, n);
            }
        }

        [Fact]
        public void TextComparesAsSqlServer()
        {
            using (var ctx = new TestContext())
            {
                // case and trailing blanks do not count for equality
                Assert.Equal("Roba 2", ctx.Artikl.Single(x => x.Sifra == "r2").Naziv);
                Assert.Equal("Usluga 1", ctx.Artikl.Single(x => x.Sifra == "U1").Naziv);
                var sifra = "ROBA 3";
                Assert.Equal("R3", ctx.Artikl.Single(x => x.Naziv.ToLower() == sifra.ToLower()).Sifra);
                // LIKE ignores case
                Assert.Equal(3, ctx.Artikl.Count(x => x.Naziv.StartsWith("usl")));
                Assert.Equal(2, ctx.Artikl.Count(x => x.Naziv.Contains("A 1")));
            }
        }

        [Fact]
        public void UpdateAndDelete()
        {
            using (var ctx = new TestContext())
            {
                var a = new Artikl { IDGrupa = ctx.Grupa.First().ID, Sifra = "X1", Naziv = "Privremeni", Datum = DateTime.Today };
                ctx.Artikl.Add(a);
                ctx.SaveChanges();
                Assert.NotNull(a.SysVer);
                a.Cijena = 12.34m;
                ctx.SaveChanges();
                using (var ctx2 = new TestContext())
                    Assert.Equal(12.34m, ctx2.Artikl.Find(a.ID).Cijena);
                ctx.Artikl.Remove(a);
                ctx.SaveChanges();
                using (var ctx2 = new TestContext())
                    Assert.Null(ctx2.Artikl.Find(a.ID));
            }
        }
    }
}
