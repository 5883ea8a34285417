using System;
using System.IO;
using System.Linq;
using System.Text;
using BankovniIzvadak.ModelIzvadak;
using BankovniIzvadak.Processors;
using Xunit;

namespace FenneLia.Tests
{
    /// <summary>
    /// These tests parse temporary files only, without the database.
    /// </summary>
    public class BankovniIzvadakTests
    {
        // slog od 1000 znakova: polja na pozicijama (od, 1-based), tip sloga na 998-1000
        static string Slog(int tip, params (int od, string v)[] polja)
        {
            // 997 spaces plus a three-digit type make the 1000-character record. A type with
            // another digit count changes the length.
            char[] c = new string(' ', 997).ToCharArray();
            foreach (var (od, v) in polja)
                v.CopyTo(0, c, od - 1, v.Length);
            return new string(c) + tip + "\r\n";
        }

        static string Datoteka(string tekst)
        {
            string f = Path.GetTempFileName();
            // Written in windows-1250, so each Croatian letter is a single byte.
            File.WriteAllText(f, tekst, Encoding.GetEncoding("windows-1250"));
            return f;
        }

        static string Nalog309(string iznos) => Slog(309, (1, "HR2923600001101234565"), (35, "Dobavljač d.o.o."), (105, "Ilica 1"),
            (140, "Zagreb"), (175, "191"), (208, "Plaćanje računa 1/1/1"), (348, iznos), (363, "HR01"), (367, "12-34"),
            (540, "000"), (543, "0"), (547, "0"), (548, "0"));

        [Fact]
        public void NalogSeCitaIZapisujeIsto()
        {
            // Records are header 300, group 301, two 309 orders and closing 399. The group holds
            // the count 00002 at 49 and the total 150.50 = 100.25 + 50.25 at 54, and 399 repeats
            // the count 2.
            string tekst = Slog(300, (1, "15032024"), (9, "1"), (10, "300"))
                + Slog(301, (1, "HR1210010051863000160"), (22, "EUR"), (49, "00002"), (54, "00000000000000015050"), (74, "16032024"))
                + Nalog309("000000000010025") + Nalog309("000000000005025")
                + Slog(399, (1, "0000002"));
            var np = new NalogProcessor(Datoteka(tekst));
            np.Process();

            Assert.Equal(new DateTime(2024, 3, 15), np.Nalog.Labela.DatumPodnosenja);
            Assert.Equal(100.25m, np.Nalog.Grupa[0].Transakcije[0].Iznos);
            // Writing the parsed order back must give the same text character for character.
            Assert.Equal(tekst, new NalogCreator(np.Nalog).ToTxtData());

            // After the second order is removed, the creator recounts. The group record gets count
            // 1 and total 100.25 (0-based 48, 1-based 49), and the closing record, now novi[3],
            // gets 0000001.
            np.Nalog.Grupa[0].Transakcije.RemoveAt(1);
            string[] novi = new NalogCreator(np.Nalog).ToTxtData().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("00001" + "00000000000000010025", novi[1].Substring(48, 25));
            Assert.Equal("0000001", novi[3].Substring(0, 7));
        }

        // primatelj bez IBAN-a: prazna brojčana polja ovisna o IBAN-u čitaju se kao 0, prazno obvezno polje se odbija
        [Fact]
        public void NalogBezIBANaPrimateljaSePraznaOvisnaPoljaCitajuKaoNula()
        {
            string tekst = Slog(300, (1, "15032024"), (9, "1"), (10, "300"))
                + Slog(301, (1, "HR1210010051863000160"), (22, "EUR"), (49, "00001"), (54, "00000000000000010025"), (74, "16032024"))
                + Slog(309, (1, "2360000-1101234565"), (35, "Dobavljač d.o.o."), (208, "Plaćanje računa 1/1/1"), (348, "000000000010025"),
                    (363, "HR01"), (367, "12-34"), (548, "0"))
                + Slog(399, (1, "0000001"));
            var np = new NalogProcessor(Datoteka(tekst));
            np.Process();

            // The recipient's country code field is blank and reads as 0.
            Assert.Equal(0, np.Nalog.Grupa[0].Transakcije[0].SifraZemljePrimatelja);
            // Blanking the order count at 49 must fail with a message that names that position.
            string bezBrojaNaloga = tekst.Replace("00001" + "00000000000000010025", "     " + "00000000000000010025");
            Assert.Contains("Od:49", Assert.Throws<Exception>(() => new NalogProcessor(Datoteka(bezBrojaNaloga)).Process()).Message);
        }

        static string Izv905(string ozn, string iznos) => Slog(905, (1, ozn), (3, "HR2923600001101234565"), (37, "Dobavljač d.o.o."),
            (177, "20240315"), (185, "20240314"), (193, "EUR"), (196, "000000001000000"), (211, iznos), (227, iznos),
            (269, "HR01 12-34"), (299, "Plaćanje računa"), (481, "REF1"));

        static string Grupa(string iban, string rbr, string[] transakcije, string prethodno, string dug, string pot, string novo) =>
            Slog(903, (1, "2360000"), (19, iban), (40, "EUR"), (43, "Tvrtka d.o.o."), (113, "Zagreb"), (156, "01234567890"),
                (167, rbr), (170, "001"), (173, "20240315"), (181, "0001"), (185, "1000"))
            + string.Concat(transakcije)
            + Slog(907, (1, iban), (22, "EUR"), (25, "Tvrtka d.o.o."), (95, rbr), (98, "000"), (101, "20240315"), (117, prethodno),
                (133, "+000000000000000"), (157, "000000000000000"), (172, "000000000000000"), (187, novo), (203, dug), (219, pot),
                (235, novo), (251, "0001"), (255, "000002"));

        [Fact]
        public void IzvadakSDvijeGrupeDajeUkupneIznose()
        {
            // Group 1 debits (code 10) are 100.25 + 50 = 150.25 and credits (code 20) are 500, so
            // 1000 − 150.25 + 500 = 1349.75. Group 2 credits are 30 − 10 = 20, so −100 + 20 = −80.
            string tekst = Slog(900, (1, "2360000"), (8, "Zagrebačka banka d.d."), (58, "92963223473"), (69, "1000"), (73, "20240315"))
                + Grupa("HR1723600001101234565", "012",
                    new[] { Izv905("10", "+000000000010025"), Izv905("20", "+000000000050000"), Izv905("10", "+000000000005000") },
                    "+000000000100000", "+000000000015025", "+000000000050000", "+000000000134975")
                + Grupa("HR6523400091110123456", "007",
                    new[] { Izv905("20", "+000000000003000"), Izv905("20", "-000000000001000") },
                    "-000000000010000", "+000000000000000", "+000000000002000", "-000000000008000")
                + Slog(909, (1, "20240315"), (9, "00002"), (14, "000011"))
                + Slog(999);
            var ip = new IzvadakProcesor(Datoteka(tekst));
            ip.Process();

            Izvadak izv = ip.Izvadak;
            Assert.Equal(2, izv.Grupe.Count);
            GrupaPodataka g1 = izv.Grupe[0], g2 = izv.Grupe[1];
            Assert.Equal(12, g1.Pocetak.RedniBrojIzvatka);
            Assert.Equal(new DateTime(2024, 3, 15), g1.Pocetak.DatumIzvatka);
            Assert.Equal("EUR", g1.Pocetak.ValutaRacuna);
            Assert.Equal("01234567890", g1.Pocetak.OIB);
            Assert.Equal(2360000, g1.Pocetak.VodeciBrojBanke);
            Assert.Equal(150.25m, g1.Kraj.UkupniDugovniPromet);
            Assert.Equal(500m, g1.Kraj.UkupniPotrazniPromet);
            Assert.Equal(1349.75m, g1.Kraj.NovoStanje);
            Assert.Equal(-80m, g2.Kraj.NovoStanje);
            foreach (GrupaPodataka g in izv.Grupe)
            {
                // The totals in record 907 must equal the transaction sums by code, in every
                // group.
                Assert.Equal(g.Kraj.UkupniDugovniPromet, g.Transakcije.Where(t => t.OznakaTransakcije == 10).Sum(t => t.Iznos));
                Assert.Equal(g.Kraj.UkupniPotrazniPromet, g.Transakcije.Where(t => t.OznakaTransakcije == 20).Sum(t => t.Iznos));
            }
            R905_Transakcija tr = g1.Transakcije[0];
            Assert.Equal("Dobavljač d.o.o.", tr.Naziv_PrimateljaPlatitelja);
            Assert.Equal(new DateTime(2024, 3, 14), tr.DatumIzvršenja);
            // The coefficient field "000000001000000" at 196 reads as 1.
            Assert.Equal(1m, tr.TecajKoeficijent);
            Assert.Equal("HR01 12-34", tr.PozivNaBrojPrimatelja);

            Assert.Equal(tekst, new IzvadakCreator(izv).ToString());
        }

        [Fact]
        public void SlogKojiNemaTisucuZnakovaSeOdbija()
        {
            // Dropping the first character leaves 999 characters before CRLF. The parser must
            // reject this with ArgumentException.
            string tekst = Slog(900, (73, "20240315")).Substring(1);
            var ip = new IzvadakProcesor(Datoteka(tekst));
            Assert.Throws<ArgumentException>(() => ip.Process());
        }
    }
}
