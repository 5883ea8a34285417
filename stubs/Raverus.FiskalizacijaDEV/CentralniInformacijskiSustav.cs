// Zamjena (stand-in) za knjižnicu fiskalizacije Raverus.FiskalizacijaDEV (nije na NuGetu):
// klijent servisa fiskalizacije (CIS) porezne uprave. Slaže zahtjev (echo, račun, poslovni prostor)
// u SOAP omotnici, potpisuje ga certifikatom obveznika (XML-DSig, omotani potpis), šalje na CisUrl
// i čita odgovor; odgovor s greškama ostaje u OdgovorGreska, a poziv baca iznimku.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;

namespace Raverus.FiskalizacijaDEV
{
    public class CentralniInformacijskiSustav
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Adresa servisa fiskalizacije; zadano produkcijski CIS.</summary>
        public string CisUrl { get; set; } = "https://cis.porezna-uprava.hr:8449/FiskalizacijaService";

        /// <summary>Odgovor CIS-a s greškama (ili SOAP greškom) zadnjeg poziva; null ako ga nije bilo.</summary>
        public XmlDocument OdgovorGreska { get; private set; }

        /// <summary>Echo poruka: true ako CIS vrati isti tekst.</summary>
        public bool Echo(string poruka)
        {
            XmlDocument odgovor = Posalji(UDokument(new XElement(XNamespace.Get(Shema.Ns) + "EchoRequest", poruka)), "echo");
            XmlNodeList e = odgovor.GetElementsByTagName("EchoResponse", Shema.Ns);
            return e.Count > 0 && e[0].InnerText == poruka;
        }

        public XmlDocument PosaljiRacun(RacunType racun, X509Certificate2 certifikat)
        {
            return PosaljiPotpisano("RacunZahtjev", racun.UXml(), certifikat, "racuni");
        }

        public XmlDocument PosaljiPoslovniProstor(PoslovniProstorType poslovniProstor, X509Certificate2 certifikat)
        {
            return PosaljiPotpisano("PoslovniProstorZahtjev", poslovniProstor.UXml(), certifikat, "poslovniProstor");
        }

        XmlDocument PosaljiPotpisano(string zahtjev, XElement podaci, X509Certificate2 certifikat, string akcija)
        {
            XNamespace ns = Shema.Ns;
            string id = "id" + Guid.NewGuid().ToString("N");
            XmlDocument doc = UDokument(new XElement(ns + zahtjev, new XAttribute("Id", id),
                new XElement(ns + "Zaglavlje",
                    new XElement(ns + "IdPoruke", Guid.NewGuid().ToString()),
                    new XElement(ns + "DatumVrijeme", Razno.FormatirajDatumVrijeme(DateTime.Now))),
                podaci));
            Potpisi(doc, id, certifikat);
            return Posalji(doc, akcija);
        }

        static XmlDocument UDokument(XElement e)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(e.ToString(SaveOptions.DisableFormatting));
            return doc;
        }

        static void Potpisi(XmlDocument doc, string id, X509Certificate2 certifikat)
        {
            SignedXml sx = new SignedXml(doc) { SigningKey = certifikat.GetRSAPrivateKey() };
            if (sx.SigningKey == null)
            {
                throw new Exception("Certifikat nema privatni ključ, zahtjev se ne može potpisati.");
            }
            sx.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            sx.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            Reference r = new Reference("#" + id) { DigestMethod = SignedXml.XmlDsigSHA1Url };
            r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            r.AddTransform(new XmlDsigExcC14NTransform());
            sx.AddReference(r);
            KeyInfoX509Data x509 = new KeyInfoX509Data(certifikat);
            x509.AddIssuerSerial(certifikat.Issuer, certifikat.SerialNumber);
            sx.KeyInfo = new KeyInfo();
            sx.KeyInfo.AddClause(x509);
            sx.ComputeSignature();
            doc.DocumentElement.AppendChild(doc.ImportNode(sx.GetXml(), true));
        }

        XmlDocument Posalji(XmlDocument tijelo, string akcija)
        {
            OdgovorGreska = null;
            string soap = "<soapenv:Envelope xmlns:soapenv=\"" + SoapNs + "\"><soapenv:Body>"
                + tijelo.DocumentElement.OuterXml + "</soapenv:Body></soapenv:Envelope>";
            byte[] b = Encoding.UTF8.GetBytes(soap);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(CisUrl);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers.Add("SOAPAction", "http://e-porezna.porezna-uprava.hr/fiskalizacija/2012/services/FiskalizacijaService/" + akcija);
            using (Stream s = req.GetRequestStream())
            {
                s.Write(b, 0, b.Length);
            }

            string tekst;
            try
            {
                using (WebResponse resp = req.GetResponse())
                {
                    tekst = Procitaj(resp);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (ex.Response)
                {
                    tekst = Procitaj(ex.Response);
                }
            }

            XmlDocument odgovor = new XmlDocument { PreserveWhitespace = true };
            odgovor.LoadXml(tekst);

            StringBuilder greske = new StringBuilder();
            foreach (XmlElement g in odgovor.GetElementsByTagName("Greska", Shema.Ns))
            {
                greske.AppendLine(Tekst(g, "SifraGreske", Shema.Ns) + " " + Tekst(g, "PorukaGreske", Shema.Ns));
            }
            foreach (XmlElement f in odgovor.GetElementsByTagName("Fault", SoapNs))
            {
                greske.AppendLine(Tekst(f, "faultstring", ""));
            }
            if (greske.Length > 0)
            {
                OdgovorGreska = odgovor;
                throw new Exception("CIS je vratio grešku:\r\n" + greske.ToString().TrimEnd());
            }
            return odgovor;
        }

        static string Procitaj(WebResponse resp)
        {
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        static string Tekst(XmlElement e, string ime, string ns)
        {
            XmlNodeList l = e.GetElementsByTagName(ime, ns);
            return l.Count > 0 ? l[0].InnerText : "";
        }
    }
}
