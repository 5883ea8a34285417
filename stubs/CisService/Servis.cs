// Zamjena (stand-in) za servis fiskalizacije (CIS) porezne uprave: HTTP poslužitelj na 127.0.0.1 koji prima
// SOAP zahtjeve klijenta fiskalizacije (EchoRequest, RacunZahtjev, PoslovniProstorZahtjev), provjerava XML
// potpis i obavezne podatke te odgovara kao CIS: echo vraća tekst, račun dobiva vlastiti JIR (novi GUID),
// poslovni prostor potvrdu. Neispravan zahtjev dobiva odgovor s elementom Greske (ili SOAP Fault ako se
// poruka ne može pročitati).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace CisService
{
    public class Servis : IDisposable
    {
        static readonly XNamespace Ns = "http://www.apis-it.hr/fin/2012/types/f73";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly string[] RacunObavezno = { "Oib", "USustPdv", "DatVrijeme", "OznSlijed", "BrOznRac", "OznPosPr", "OznNapUr",
            "IznosUkupno", "NacinPlac", "OibOper", "ZastKod", "NakDost" };
        static readonly string[] ProstorObavezno = { "Oib", "OznPoslProstora", "AdresniPodatak", "RadnoVrijeme", "DatumPocetkaPrimjene", "SpecNamj" };

        readonly HttpListener listener = new HttpListener();
        Thread nit;

        public string Url { get; }

        public Servis(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            listener.Start();
            nit = new Thread(Slusaj) { IsBackground = true };
            nit.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Slusaj()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Obradi(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Greška obrade: " + ex.Message);
                }
            }
        }

        void Obradi(HttpListenerContext ctx)
        {
            string tekst;
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                tekst = sr.ReadToEnd();
            }

            int status = 200;
            XElement odgovor;
            try
            {
                XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
                doc.LoadXml(tekst);
                XmlElement zahtjev = null;
                foreach (XmlElement body in doc.GetElementsByTagName("Body", Soap.NamespaceName))
                {
                    foreach (XmlNode n in body.ChildNodes)
                    {
                        zahtjev = zahtjev ?? n as XmlElement;
                    }
                }
                string ime = zahtjev != null && zahtjev.NamespaceURI == Ns.NamespaceName ? zahtjev.LocalName : "";
                switch (ime)
                {
                    case "EchoRequest":
                        odgovor = new XElement(Ns + "EchoResponse", zahtjev.InnerText);
                        break;
                    case "RacunZahtjev":
                        odgovor = Racun(doc, zahtjev);
                        break;
                    case "PoslovniProstorZahtjev":
                        odgovor = PoslovniProstor(doc, zahtjev);
                        break;
                    default:
                        status = 500;
                        odgovor = Fault("Nepoznata poruka: " + (zahtjev == null ? "nema tijela SOAP poruke" : zahtjev.Name));
                        break;
                }
            }
            catch (XmlException ex)
            {
                status = 500;
                odgovor = Fault("Poruka nije ispravan XML: " + ex.Message);
            }

            Console.WriteLine("{0:HH:mm:ss} {1} -> {2}", DateTime.Now, ctx.Request.Url.AbsolutePath, odgovor.Name.LocalName);
            byte[] b = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", odgovor)).ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        XElement Racun(XmlDocument doc, XmlElement zahtjev)
        {
            List<string> greske = Provjeri(doc, zahtjev, "Racun", RacunObavezno);
            if (greske.Count == 0)
            {
                if (!Regex.IsMatch(Vrijednost(zahtjev, "ZastKod"), "^[0-9a-f]{32}$"))
                {
                    greske.Add("s001 Zaštitni kod nije ispravan");
                }
                if (!Regex.IsMatch(Vrijednost(zahtjev, "IznosUkupno"), @"^-?\d+\.\d{2}$"))
                {
                    greske.Add("s001 Ukupni iznos nije ispravan");
                }
                if (!Regex.IsMatch(Vrijednost(zahtjev, "OibOper"), @"^\d{11}$"))
                {
                    greske.Add("s001 OIB operatera nije ispravan");
                }
                if (!DateTime.TryParseExact(Vrijednost(zahtjev, "DatVrijeme"), "dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                {
                    greske.Add("s001 Datum i vrijeme računa nisu ispravni");
                }
            }
            if (greske.Count > 0)
            {
                return Odgovor("RacunOdgovor", zahtjev, Greske(greske));
            }
            string jir = Guid.NewGuid().ToString();
            Console.WriteLine("Račun {0}/{1}/{2}, OIB {3}, iznos {4}: JIR {5}", Vrijednost(zahtjev, "BrOznRac"), Vrijednost(zahtjev, "OznPosPr"),
                Vrijednost(zahtjev, "OznNapUr"), Vrijednost(zahtjev, "Oib"), Vrijednost(zahtjev, "IznosUkupno"), jir);
            return Odgovor("RacunOdgovor", zahtjev, new XElement(Ns + "Jir", jir));
        }

        XElement PoslovniProstor(XmlDocument doc, XmlElement zahtjev)
        {
            List<string> greske = Provjeri(doc, zahtjev, "PoslovniProstor", ProstorObavezno);
            if (greske.Count > 0)
            {
                return Odgovor("PoslovniProstorOdgovor", zahtjev, Greske(greske));
            }
            Console.WriteLine("Poslovni prostor {0}, OIB {1}{2}", Vrijednost(zahtjev, "OznPoslProstora"), Vrijednost(zahtjev, "Oib"),
                Vrijednost(zahtjev, "OznakaZatvaranja") == "Z" ? " (zatvaranje)" : "");
            return Odgovor("PoslovniProstorOdgovor", zahtjev);
        }

        /// <summary>Zaglavlje, potpis, podatkovni element i njegovi obavezni elementi, OIB.</summary>
        static List<string> Provjeri(XmlDocument doc, XmlElement zahtjev, string podaci, string[] obavezno)
        {
            List<string> greske = new List<string>();
            string potpis = Potpis(doc, zahtjev);
            if (potpis != null)
            {
                greske.Add("s004 " + potpis);
                return greske;
            }
            if (Vrijednost(zahtjev, "IdPoruke") == "")
            {
                greske.Add("s001 Nedostaje zaglavlje poruke (IdPoruke)");
            }
            if (zahtjev.GetElementsByTagName(podaci, Ns.NamespaceName).Count == 0)
            {
                greske.Add("s001 Nedostaje element " + podaci);
                return greske;
            }
            foreach (string e in obavezno)
            {
                if (Vrijednost(zahtjev, e) == "")
                {
                    greske.Add("s001 Nedostaje element " + e);
                }
            }
            if (greske.Count == 0 && !Regex.IsMatch(Vrijednost(zahtjev, "Oib"), @"^\d{11}$"))
            {
                greske.Add("s001 OIB nije ispravan");
            }
            return greske;
        }

        /// <summary>Null ako je zahtjev ispravno potpisan certifikatom iz potpisa, inače opis greške.</summary>
        static string Potpis(XmlDocument doc, XmlElement zahtjev)
        {
            XmlNodeList sig = zahtjev.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (sig.Count == 0)
            {
                return "Zahtjev nije potpisan";
            }
            try
            {
                SignedXml sx = new SignedXml(doc);
                sx.LoadXml((XmlElement)sig[0]);
                X509Certificate2 cert = null;
                foreach (KeyInfoClause c in sx.KeyInfo)
                {
                    if (c is KeyInfoX509Data x && x.Certificates != null && x.Certificates.Count > 0)
                    {
                        cert = (X509Certificate2)x.Certificates[0];
                    }
                }
                if (cert == null)
                {
                    return "Potpis nema certifikat";
                }
                if (sx.SignedInfo.References.Count != 1 || ((Reference)sx.SignedInfo.References[0]).Uri != "#" + zahtjev.GetAttribute("Id"))
                {
                    return "Potpis se ne odnosi na zahtjev";
                }
                // With true, CheckSignature verifies only the signature against the certificate
                // carried in the request, without checking its chain or issuer. So in this stub
                // any self-made certificate passes, unlike the tax authority's CIS, which accepts
                // only certificates from its trusted fiscalization issuer.
                return sx.CheckSignature(cert, true) ? null : "Neispravan digitalni potpis";
            }
            catch (Exception ex)
            {
                return "Neispravan digitalni potpis: " + ex.Message;
            }
        }

        static string Vrijednost(XmlElement e, string ime)
        {
            XmlNodeList l = e.GetElementsByTagName(ime, Ns.NamespaceName);
            return l.Count > 0 ? l[0].InnerText.Trim() : "";
        }

        static XElement Odgovor(string ime, XmlElement zahtjev, params object[] sadrzaj)
        {
            string idPoruke = Vrijednost(zahtjev, "IdPoruke");
            return new XElement(Ns + ime, new XAttribute(XNamespace.Xmlns + "tns", Ns),
                new XElement(Ns + "Zaglavlje",
                    idPoruke == "" ? null : new XElement(Ns + "IdPoruke", idPoruke),
                    new XElement(Ns + "DatumVrijeme", DateTime.Now.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture))),
                sadrzaj);
        }

        static XElement Greske(List<string> greske)
        {
            return new XElement(Ns + "Greske", greske.ConvertAll(g => new XElement(Ns + "Greska",
                new XElement(Ns + "SifraGreske", g.Substring(0, 4)),
                new XElement(Ns + "PorukaGreske", g.Substring(5)))));
        }

        static XElement Fault(string poruka)
        {
            return new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", poruka));
        }
    }
}
