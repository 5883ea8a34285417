using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using Xunit;

namespace FenneLia.Tests
{
    public class FiskalizacijaTests
    {
        // testni certifikat napravljen openssl-om samo za testove (OU=DEMO, samopotpisan), lozinka "test"
        static X509Certificate2 Certifikat()
        {
            return new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "fiskal-test.pfx"), "test",
                X509KeyStorageFlags.Exportable);
        }

        [Fact]
        public void ZastitniKod_KaoNezavisniIzracunOpenssl()
        {
            // printf '%s' "1234567890125.01.2024 10:15:3012POS11134.50" | openssl dgst -sha1 -sign key.pem | openssl dgst -md5
            string datVrijeme = Razno.FormatirajDatumVrijeme(new DateTime(2024, 1, 25, 10, 15, 30)).Replace('T', ' ');

            string zki = Razno.ZastitniKodIzracun(Certifikat(), "12345678901", datVrijeme, "12", "POS1", "1", "134.50");

            Assert.Equal("48b1a53b9c429d162639bd6d053c6101", zki);
        }

        // račun složen kao u Helper/Fiskalizacija.cs FiskalizirajRacun
        static RacunType Racun(X509Certificate2 cert)
        {
            RacunType rt = new RacunType
            {
                BrRac = new BrojRacunaType { BrOznRac = "12", OznPosPr = "POS1", OznNapUr = "1" },
                Oib = "12345678901",
                USustPdv = true,
                OznSlijed = OznakaSlijednostiType.P,
                DatVrijeme = Razno.FormatirajDatumVrijeme(DateTime.Now),
                IznosUkupno = "125.00",
                NacinPlac = NacinPlacanjaType.T,
                OibOper = "98765432106",
                NakDost = false
            };
            rt.Pdv.Add(new PorezType { Stopa = "25.00", Osnovica = "100.00", Iznos = "25.00" });
            rt.ZastKod = Razno.ZastitniKodIzracun(cert, rt.Oib, rt.DatVrijeme.Replace('T', ' '), rt.BrRac.BrOznRac, rt.BrRac.OznPosPr,
                rt.BrRac.OznNapUr, rt.IznosUkupno);
            return rt;
        }

        static int SlobodanPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void Fiskalizacija_EchoIRacunDobivaJirOdCisa()
        {
            using (var servis = new CisService.Servis(SlobodanPort()))
            {
                servis.Start();
                var cert = Certifikat();
                var cis = new CentralniInformacijskiSustav { CisUrl = servis.Url + "FiskalizacijaServiceTest" };

                Assert.True(cis.Echo("Test"));
                var odgovor = cis.PosaljiRacun(Racun(cert), cert);

                Assert.True(Guid.TryParse(XmlDokumenti.DohvatiJir(odgovor), out _));
                Assert.Null(cis.OdgovorGreska);
            }
        }

        [Fact]
        public void Fiskalizacija_NeispravanRacun_GreskaUOdgovoru()
        {
            using (var servis = new CisService.Servis(SlobodanPort()))
            {
                servis.Start();
                var cert = Certifikat();
                var cis = new CentralniInformacijskiSustav { CisUrl = servis.Url + "FiskalizacijaServiceTest" };
                var rt = Racun(cert);
                rt.OibOper = null;

                var ex = Assert.ThrowsAny<Exception>(() => cis.PosaljiRacun(rt, cert));

                Assert.Contains("OibOper", ex.Message);
                Assert.NotNull(cis.OdgovorGreska);
                Assert.Null(XmlDokumenti.DohvatiJir(cis.OdgovorGreska));
            }
        }
    }
}
