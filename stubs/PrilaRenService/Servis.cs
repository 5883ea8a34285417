// Zamjena (stand-in) za web servis e-računa posrednika (PrilaRen, API v2): HTTP poslužitelj na 127.0.0.1
// koji prima POST zahtjeve klijenta 002_PrilaRen (JSON s pristupnim podacima u tijelu), pamti poslane
// dokumente u memoriji i odgovara iz njih. Greške vraća oblikom servisa {"Name":..,"Error":{"Value":..,"Messages":[..]}}.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PrilaRenService
{
    public class Servis : IDisposable
    {
        private static readonly XNamespace Inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        private static readonly Dictionary<int, string> Statusi = new Dictionary<int, string>
        {
            { 30, "Poslan" },
            { 40, "Preuzet" },
            { 45, "Povučen" },
            { 60, "Plaćen" }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> korisnici;
        private readonly List<Dokument> dokumenti = new List<Dokument>();
        private int zadnjiId = 100000;
        private Thread nit;

        public string Url { get; }

        public Servis(int port, Dictionary<string, string> korisnici)
        {
            this.korisnici = korisnici;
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

        private void Slusaj()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // zaustavljen
                }
                Odgovori(ctx);
            }
        }

        private void Odgovori(HttpListenerContext ctx)
        {
            string tijelo;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                tijelo = r.ReadToEnd();
            }

            string odgovor;
            string tip = "application/json";
            string putanja = ctx.Request.Url.AbsolutePath.Trim('/');
            if (!putanja.StartsWith("apis/v2/", StringComparison.OrdinalIgnoreCase))
            {
                ctx.Response.StatusCode = 404;
                odgovor = "";
            }
            else
            {
                try
                {
                    var zahtjev = string.IsNullOrEmpty(tijelo) ? new JObject() : JObject.Parse(tijelo);
                    lock (dokumenti)
                    {
                        odgovor = Obradi(putanja.Substring(8), zahtjev, ref tip);
                    }
                }
                catch (GreskaServisa g)
                {
                    odgovor = JsonConvert.SerializeObject(new { Name = g.Polje, Error = new { Value = g.Vrijednost, Messages = new[] { g.Message } } });
                }
                catch (JsonException ex)
                {
                    odgovor = JsonConvert.SerializeObject(new { Name = "Request", Error = new { Value = "", Messages = new[] { ex.Message } } });
                }
            }

            byte[] b = Encoding.UTF8.GetBytes(odgovor ?? "");
            ctx.Response.ContentType = tip + "; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        private string Obradi(string akcija, JObject z, ref string tip)
        {
            string tvrtka = Prijava(z);
            string[] dijelovi = akcija.Split('/');

            switch (dijelovi[0].ToLowerInvariant())
            {
                case "send":
                    return JsonConvert.SerializeObject(Izlazni(Posalji(tvrtka, (string)z["File"])));
                case "queryoutbox":
                    return JsonConvert.SerializeObject(Filtriraj(dokumenti.Where(d => d.Posiljatelj == tvrtka), z).Select(Izlazni));
                case "querydocumentprocessstatusoutbox":
                    string broj = (string)z["InvoiceNumber"];
                    int? godina = (int?)z["InvoiceYear"];
                    return JsonConvert.SerializeObject(Filtriraj(dokumenti.Where(d => d.Posiljatelj == tvrtka), z)
                        .Where(d => string.IsNullOrEmpty(broj) || d.DocumentNr == broj)
                        .Where(d => godina == null || d.Godina == godina)
                        .Select(Izlazni));
                case "queryinbox":
                    return JsonConvert.SerializeObject(Filtriraj(dokumenti.Where(d => d.Primatelj == tvrtka), z).Select(Ulazni));
                case "receive":
                    tip = "application/xml";
                    return Nadji(tvrtka, (int?)z["ElectronicId"]).Xml;
                case "notifyimport":
                    Dokument ni = Nadji(tvrtka, dijelovi.Length > 1 ? int.Parse(dijelovi[1]) : (int?)null);
                    ni.Delivered = DateTime.Now;
                    Promijeni(ni, 40);
                    return JsonConvert.SerializeObject(new { Status = "OK" });
                case "markpaid":
                    Dokument mp = Nadji(tvrtka, (int?)z["ElectronicId"]);
                    mp.PaymentDate = (DateTime?)z["PaymentDate"];
                    mp.PaymentAmount = (decimal?)z["PaymentAmount"];
                    mp.PaymentMethod = (int?)z["PaymentMethod"];
                    Promijeni(mp, 60);
                    return JsonConvert.SerializeObject(new { mp.ElectronicId, mp.StatusId, StatusName = Statusi[mp.StatusId] });
                case "documentaction":
                    Dokument da = Nadji(tvrtka, (int?)z["ElectronicId"]);
                    int operacija = (int?)z["Operation"] ?? -1;
                    if (operacija == 0)
                    {
                        da.Sent = DateTime.Now;
                        da.Delivered = null;
                        Promijeni(da, 30);
                    }
                    else if (operacija == 1)
                    {
                        Promijeni(da, 45);
                    }
                    else
                    {
                        throw new GreskaServisa("Operation", (string)z["Operation"], "Nepoznata operacija.");
                    }
                    return JsonConvert.SerializeObject(Izlazni(da));
                default:
                    throw new GreskaServisa("Action", akcija, "Nepoznata akcija.");
            }
        }

        // Provjera pristupnih podataka; vraća OIB tvrtke.
        private string Prijava(JObject z)
        {
            foreach (string polje in new[] { "Username", "Password", "CompanyId", "SoftwareId" })
            {
                if (string.IsNullOrEmpty((string)z[polje]))
                {
                    throw new GreskaServisa(polje, "", "Polje je obavezno.");
                }
            }

            string korisnik = (string)z["Username"];
            string lozinka;
            if (!korisnici.TryGetValue(korisnik, out lozinka) || lozinka != (string)z["Password"])
            {
                throw new GreskaServisa("Username", korisnik.Length > 30 ? korisnik.Substring(0, 30) : korisnik, "Neispravno korisničko ime ili lozinka.");
            }

            return (string)z["CompanyId"];
        }

        private Dokument Posalji(string tvrtka, string xml)
        {
            XElement racun;
            try
            {
                racun = XDocument.Parse(xml ?? "").Root;
            }
            catch (Exception ex)
            {
                throw new GreskaServisa("File", "", "Neispravan XML: " + ex.Message);
            }

            XElement kupac = racun.Element(Cac + "AccountingCustomerParty")?.Element(Cac + "Party");
            XElement prodavatelj = racun.Element(Cac + "AccountingSupplierParty")?.Element(Cac + "Party");
            string broj = (string)racun.Element(Cbc + "ID");
            string primatelj = (string)kupac?.Element(Cbc + "EndpointID");
            if (racun.Name != Inv + "Invoice" || string.IsNullOrEmpty(broj) || string.IsNullOrEmpty(primatelj))
            {
                throw new GreskaServisa("File", "", "Dokument nije UBL račun s brojem (cbc:ID) i primateljem (cbc:EndpointID kupca).");
            }

            DateTime sad = DateTime.Now;
            var d = new Dokument
            {
                ElectronicId = ++zadnjiId,
                DocumentNr = broj,
                Godina = ((DateTime?)racun.Element(Cbc + "IssueDate") ?? sad).Year,
                Posiljatelj = tvrtka,
                PosiljateljNaziv = Naziv(prodavatelj),
                Primatelj = primatelj,
                PrimateljNaziv = Naziv(kupac),
                Xml = xml,
                Sent = sad
            };
            Promijeni(d, 30);
            dokumenti.Add(d);
            return d;
        }

        private static string Naziv(XElement party)
        {
            return (string)party?.Element(Cac + "PartyLegalEntity")?.Element(Cbc + "RegistrationName")
                ?? (string)party?.Element(Cac + "PartyName")?.Element(Cbc + "Name");
        }

        private static IEnumerable<Dokument> Filtriraj(IEnumerable<Dokument> docs, JObject z)
        {
            int? id = (int?)z["ElectronicId"];
            int? status = (int?)z["StatusId"];
            DateTime? od = (DateTime?)z["From"];
            DateTime? doDana = (DateTime?)z["To"];
            return docs.Where(d => (id ?? 0) == 0 || d.ElectronicId == id)
                .Where(d => (status ?? 0) == 0 || d.StatusId == status)
                .Where(d => od == null || d.Sent.Date >= od.Value.Date)
                .Where(d => doDana == null || d.Sent.Date <= doDana.Value.Date);
        }

        private Dokument Nadji(string tvrtka, int? id)
        {
            Dokument d = dokumenti.FirstOrDefault(x => x.ElectronicId == id && (x.Posiljatelj == tvrtka || x.Primatelj == tvrtka));
            if (d == null)
            {
                throw new GreskaServisa("ElectronicId", id?.ToString() ?? "", "Dokument nije pronađen.");
            }
            return d;
        }

        private static void Promijeni(Dokument d, int status)
        {
            d.StatusId = status;
            d.Modified = DateTime.Now;
        }

        private static object Izlazni(Dokument d)
        {
            return new
            {
                d.ElectronicId,
                d.DocumentNr,
                DocumentTypeId = 1,
                DocumentTypeName = "Račun",
                d.StatusId,
                StatusName = Statusi[d.StatusId],
                RecipientBusinessNumber = d.Primatelj,
                RecipientBusinessUnit = "",
                RecipientBusinessName = d.PrimateljNaziv,
                d.Sent,
                d.Modified,
                d.Delivered
            };
        }

        private static object Ulazni(Dokument d)
        {
            return new
            {
                d.ElectronicId,
                d.DocumentNr,
                DocumentTypeId = 1,
                DocumentTypeName = "Račun",
                d.StatusId,
                StatusName = Statusi[d.StatusId],
                SenderBusinessNumber = d.Posiljatelj,
                SenderBusinessUnit = "",
                SenderBusinessName = d.PosiljateljNaziv,
                d.Sent,
                d.Delivered
            };
        }

        private class Dokument
        {
            public int ElectronicId;
            public string DocumentNr;
            public int Godina;
            public string Posiljatelj;
            public string PosiljateljNaziv;
            public string Primatelj;
            public string PrimateljNaziv;
            public string Xml;
            public int StatusId;
            public DateTime Sent;
            public DateTime Modified;
            public DateTime? Delivered;
            public DateTime? PaymentDate;
            public decimal? PaymentAmount;
            public int? PaymentMethod;
        }

        private class GreskaServisa : Exception
        {
            public string Polje { get; }
            public string Vrijednost { get; }

            public GreskaServisa(string polje, string vrijednost, string poruka) : base(poruka)
            {
                Polje = polje;
                Vrijednost = vrijednost;
            }
        }
    }
}
