// Zamjena (stand-in) za knjižnicu fiskalizacije Raverus.FiskalizacijaDEV (nije na NuGetu):
// pomoćne funkcije - oblik datuma za CIS, zaštitni kod izdavatelja (ZKI) i čitanje JIR-a iz odgovora.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace Raverus.FiskalizacijaDEV.PopratneFunkcije
{
    public static class Razno
    {
        /// <summary>Datum u obliku dd.MM.yyyy.</summary>
        public static string FormatirajDatum(DateTime datum)
        {
            return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>Datum i vrijeme u obliku dd.MM.yyyyTHH:mm:ss.</summary>
        public static string FormatirajDatumVrijeme(DateTime datum)
        {
            return datum.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Zaštitni kod izdavatelja: niz OIB + datum i vrijeme + broj računa + oznaka poslovnog prostora +
        /// oznaka naplatnog uređaja + ukupni iznos potpisan privatnim ključem certifikata (RSA-SHA1),
        /// zatim MD5 potpisa zapisan heksadekadski malim slovima.
        /// </summary>
        public static string ZastitniKodIzracun(X509Certificate2 certifikat, string oib, string datumVrijeme, string brojRacuna,
            string oznakaPoslovnogProstora, string oznakaNaplatnogUredaja, string ukupniIznos)
        {
            string medjurezultat = oib + datumVrijeme + brojRacuna + oznakaPoslovnogProstora + oznakaNaplatnogUredaja + ukupniIznos;
            RSA rsa = certifikat.GetRSAPrivateKey();
            if (rsa == null)
            {
                throw new Exception("Certifikat nema privatni ključ, zaštitni kod se ne može izračunati.");
            }
            byte[] potpis = rsa.SignData(Encoding.UTF8.GetBytes(medjurezultat), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            byte[] md5;
            using (MD5 h = MD5.Create())
            {
                md5 = h.ComputeHash(potpis);
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public static class XmlDokumenti
    {
        /// <summary>JIR iz odgovora CIS-a na račun; null ako ga odgovor nema.</summary>
        public static string DohvatiJir(XmlDocument odgovor)
        {
            XmlNodeList jir = odgovor.GetElementsByTagName("Jir", Schema.Shema.Ns);
            return jir.Count > 0 ? jir[0].InnerText : null;
        }
    }
}
