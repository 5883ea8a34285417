using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Helpers;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.Reports;
using Xunit;

namespace FenneLia.Tests
{
    public class ReportsTests
    {
        /// <summary>
        /// From and To get the given bounds. Any extra strings go into ParamTable, which the
        /// builder turns into an IN list.
        /// </summary>
        static RepPar Par(string typ, string fld, object od, object @do, params string[] tablica)
        {
            RepPar p = new RepPar { TYP = typ, FLDID = fld };
            p.From.Val = od;
            p.To.Val = @do;
            foreach (string id in tablica)
            {
                p.ParamTable.Add(new IdItem { Id = id, Name = "" });
            }
            return p;
        }

        [Fact]
        public void WhereBuilder_SpajaRasponeATablicaPostajeIn()
        {
            // Covers each case: a full range, a one-sided range, a list, a quote inside a string,
            // no values at all (RAD) and a list mixing numbers with text.
            var pars = new List<RepPar>
            {
                Par("int", "IDPod", "9999", "9999"),
                Par("date", "DatIsporuke", new DateTime(2025, 5, 1), new DateTime(2025, 5, 31, 23, 59, 59)),
                Par("string", "SIFF", null, null, "B200", "O'Neil"),
                Par("string", "Naziv", "A", null),
                Par("int", "RAD", null, null),
                Par("int", "IDVal", null, null, "978", "x")
            };

            string sql = new WhereBuilder().Build(pars);

            // Conditions are joined by CRLF and AND, and list conditions carry an extra leading
            // space. In the int list 978 is unquoted but 'x' is quoted. The quote in O'Neil is
            // doubled. RAD adds nothing.
            Assert.Equal("WHERE ( IDPod >= 9999 AND IDPod <= 9999 )\r\n AND "
                + "( DatIsporuke >= '2025-05-01 00:00:00' AND DatIsporuke <= '2025-05-31 23:59:59' )\r\n AND "
                + " ( SIFF IN ('B200','O''Neil') )\r\n AND "
                + "( Naziv >= 'A' )\r\n AND "
                + " ( IDVal IN (978,'x') )\r\n", sql);
        }

        [Fact]
        public void WhereBuilder_BezVrijednostiNemaUvjetaANepoznatTipJeGreska()
        {
            // With no values the result is an empty string, with no bare WHERE. The type decimal
            // is not handled and throws.
            Assert.Equal("", new WhereBuilder().Build(new List<RepPar> { Par("date", "Datum", null, null) }));
            Assert.Throws<Exception>(() => new WhereBuilder().Build(new List<RepPar> { Par("decimal", "Iznos", "1", "2") }));
        }
    }

    // Ispis spremljenog računa (ReportSources) u PDF datoteku: broj računa, stavka i poruka kupca za račun (ne ona za ponudu).
    [Collection("Baza")]
    public class ReportSourcesTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        [Fact]
        public void Racun_UPdfDatotekuSBrojemStavkomIPorukomKupca()
        {
            Cfg.Instance.IDPod = 9999;
            int idRac;
            using (var ctx = new FenneLiaEntities())
            {
                Partner kupac = ctx.Partner.First(x => x.SIFF == "B200");
                // The customer gets two messages, one for invoices and one for offers. Only the
                // invoice message may appear on an invoice.
                foreach (var por in new[] { new { Vtxt = VTXT.Racun, Tekst = "Hvala na povjerenju" }, new { Vtxt = VTXT.Ponuda, Tekst = "Ponuda vrijedi 8 dana" } })
                {
                    Poruka p = new Poruka { Kod = por.Vtxt.ToString(), VTXT = (int)por.Vtxt, Poruka1 = por.Tekst, SysTime = DateTime.Now };
                    ctx.Poruka.Add(p);
                    ctx.PartnerPor.Add(new PartnerPor { Partner = kupac, Poruka = p, VTXT = (int)por.Vtxt, SysDate = DateTime.Now });
                }
                Roba roba = new Roba { IDPod = 9999, VKL = (int)VKL.Usluge, IDENT = "S01", Naziv = "Servis računala", SysTime = DateTime.Now };
                ctx.Roba.Add(roba);
                PProstor pp = ctx.PProstor.First(x => x.IDPod == 9999 && x.Oznaka == "PP1");
                Rac r = new Rac
                {
                    IDPod = 9999, IDPProstor = pp.ID, IDBlagajna = ctx.Blagajna.First(x => x.IDPProstor == pp.ID).ID, Godina = 2025,
                    VS = (int)VSDoc.Racun, Broj = 7, Prostor = "PP1", Blagajna = 1, IDPartner_Racun = kupac.ID, IDPartner_Isporuka = kupac.ID,
                    DatIzrade = new DateTime(2025, 5, 10), DatIsporuke = new DateTime(2025, 5, 10), DatDospijeca = new DateTime(2025, 5, 25),
                    IDDrz = kupac.IDDrz, IDVal = ctx.Val.First(x => x.KodNum == 978).ID, NP = 3, ValRac = 125m, PrimRac = 125m, SysTime = DateTime.Now
                };
                r.RacDet.Add(new RacDet
                {
                    Rbr = 1, Roba = roba, KolRac = 1, Cijena = 100m, IDPorDet = ctx.PorezDet.First(x => x.Stopa == 25).ID, PorStopa = 25,
                    ValIzn = 100m, ValPor = 25m, ValRac = 125m, SysTime = DateTime.Now
                });
                ctx.Rac.Add(r);
                ctx.SaveChanges();
                idRac = r.ID;
            }

            string datoteka = "";
            // datoteka starts empty and is passed by ref to receive the path of the written file.
            new ReportSources().Racun(new List<int> { idRac }, ReportOutput.File, ref datoteka, VSDoc.Racun, ReportType.PDF);

            // ASCII decoding turns every non-ASCII byte into '?', so only plain ASCII text can be
            // matched.
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(datoteka));
            Assert.StartsWith("%PDF", pdf);
            // The invoice number prints as Broj/Prostor/Blagajna: 7/PP1/1.
            Assert.Contains("7/PP1/1", pdf);
            Assert.Contains("Servis racunala", pdf);
            Assert.Contains("Hvala na povjerenju", pdf);
            Assert.DoesNotContain("Ponuda vrijedi", pdf);
        }
    }
}
