using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FenneLia.PDVData.Data;
using PUPDV2015;
using Xunit;

namespace FenneLia.Tests
{
    public class EPoreznaTests
    {
        /// <summary>
        /// Builds parts I–III of the PDV form from fixed rows, writes the XML and checks names,
        /// order and amounts against the schema namespaces.
        /// </summary>
        [Fact]
        public void ObrazacPDV_IzZadanihPodataka_ImaElementeShemeIIznose()
        {
            // retci kakve daje pogled vwPDV_Prijava_PDV: knjiga (PD), stopa, osnovica, porez, iznos
            var knjiga = new DataTable();
            knjiga.Columns.Add("PD", typeof(int));
            knjiga.Columns.Add("PorStopa", typeof(decimal));
            knjiga.Columns.Add("Osnovica", typeof(decimal));
            knjiga.Columns.Add("Porez", typeof(decimal));
            knjiga.Columns.Add("Iznos", typeof(decimal));
            // Books 11 and 13 at 25% add up to base 1000 + 200 = 1200 and tax 250 + 50 = 300.
            // These are the Podatak203 values.
            knjiga.Rows.Add(11, 25m, 1000.00m, 250.00m, 1250.00m);
            knjiga.Rows.Add(13, 25m, 200.00m, 50.00m, 250.00m);
            // Book 1 at 13% gives tax 13.00, expected in Podatak302.
            knjiga.Rows.Add(1, 13m, 100.00m, 13.00m, 113.00m);
            var meta = new MetaData("ObrazacPDV-v10-0", new DateTime(2024, 5, 1), new DateTime(2024, 5, 31))
            {
                OIB = "12345678903", Naziv = "Firma d.o.o.", Ime = "Ana", Prezime = "Horvat",
                Mjesto = "Zagreb", Ulica = "Ilica", Broj = "1", Ispostava = "3433"
            };

            // dijelovi I-III obrasca (kao ObrPDV.KreirajObrazac) iz zadanih podataka knjiga 11, 13 i 1
            var c = new Common();
            var obr = new sObrazacPDV { Metapodaci = c.MetadataPDV(meta), Zaglavlje = c.ZaglavljePDV(meta), Tijelo = new sTijelo() };
            obr.Metapodaci.Uskladjenost.Value = "ObrazacPDV-v10-0";
            var pisac = new ObrPDV();
            // Clone copies columns but no rows, so the zero-tax source is empty.
            var nula = knjiga.Clone();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // These private fields are found by name at run time. Renaming them in ObrPDV breaks
            // this test only when it runs, not when it compiles.
            typeof(ObrPDV).GetField("porez_je_0", flags).SetValue(pisac, nula);
            typeof(ObrPDV).GetField("samoOporezivo", flags).SetValue(pisac, knjiga);
            // The parts are filled one after another into the same Tijelo.
            foreach (string dio in new[] { "Part_I", "Part_II", "Part_III" })
                typeof(ObrPDV).GetMethod(dio, flags).Invoke(pisac, new object[] { obr.Tijelo });

            // A unique name lets runs in parallel avoid sharing a file. The file is deleted once
            // it is loaded.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_PDV.xml");
            Common.ToFile(obr, file);
            var doc = XDocument.Load(file);
            File.Delete(file);

            XNamespace ns = "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacPDV/v10-0";
            XNamespace m = "http://e-porezna.porezna-uprava.hr/sheme/Metapodaci/v2-0";
            var root = doc.Root;
            Assert.Equal(ns + "ObrazacPDV", root.Name);
            Assert.Equal("10.0", (string)root.Attribute("verzijaSheme"));
            var md = root.Element(m + "Metapodaci");
            Assert.Equal("Ana Horvat", (string)md.Element(m + "Autor"));
            Assert.Equal("http://purl.org/dc/elements/1.1/title", (string)md.Element(m + "Naslov").Attribute("dc"));
            Assert.Equal("hr-HR", (string)md.Element(m + "Jezik"));
            Assert.Equal("Elektronički obrazac", (string)md.Element(m + "Tip"));
            var zag = root.Element(ns + "Zaglavlje");
            Assert.Equal("2024-05-31", (string)zag.Element(ns + "Razdoblje").Element(ns + "DatumDo"));
            // The order of Obveznik children is checked as well as their names.
            Assert.Equal(new[] { "Naziv", "OIB", "Adresa" }, zag.Element(ns + "Obveznik").Elements().Select(e => e.Name.LocalName));
            Assert.Equal("12345678903", (string)zag.Element(ns + "Obveznik").Element(ns + "OIB"));
            var t = root.Element(ns + "Tijelo");
            Assert.Equal(1200.00m, (decimal)t.Element(ns + "Podatak203").Element(ns + "Vrijednost"));
            Assert.Equal(300.00m, (decimal)t.Element(ns + "Podatak203").Element(ns + "Porez"));
            Assert.Equal(13.00m, (decimal)t.Element(ns + "Podatak302").Element(ns + "Porez"));
            // Totals 200 and 300 must equal the only rows feeding them: 300.00 and 13.00.
            Assert.Equal(300.00m, (decimal)t.Element(ns + "Podatak200").Element(ns + "Porez"));
            Assert.Equal(13.00m, (decimal)t.Element(ns + "Podatak300").Element(ns + "Porez"));
            // No advance payment data was given, so no Predujam element may be written.
            Assert.Null(t.Element(ns + "Predujam"));
        }
    }
}
