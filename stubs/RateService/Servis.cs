// Zamjena (stand-in) za servis tečajne liste: HTTP poslužitelj na 127.0.0.1. Na GET .../tecajn-eur/v3?datum-primjene=yyyy-MM-dd
// (neobavezno &valuta=USD) vraća JSON niz tečajeva za taj datum (bez datuma: danas) iz tečajeva učitanih iz datoteke
// (isti tečajevi za svaki datum). Polja su ona koja program čita (ModelLocal/GARROBEXTecajnica), iznosi s decimalnim zarezom.
// Za datum iza sutrašnjeg liste još nema: 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace RateService
{
    public class Servis : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<string[]> tecajevi;

        public string Url { get; }

        public Servis(int port, string datoteka)
        {
            // valuta;sifra_valute;drzava;drzava_iso;kupovni_tecaj;srednji_tecaj;prodajni_tecaj
            tecajevi = File.ReadAllLines(datoteka, Encoding.UTF8)
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(';'))
                .ToList();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Slusaj) { IsBackground = true }.Start();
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
            int status = 200;
            object odgovor;
            string datum = ctx.Request.QueryString["datum-primjene"];
            string[] valute = ctx.Request.QueryString.GetValues("valuta");
            if (!DateTime.TryParseExact(datum ?? DateTime.Today.ToString("yyyy-MM-dd"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dan))
            {
                status = 400;
                odgovor = new { greska = "Neispravan datum primjene: " + datum };
            }
            else if (dan > DateTime.Today.AddDays(1))
            {
                status = 404;
                odgovor = new { greska = "Tečajna lista za " + dan.ToString("yyyy-MM-dd") + " još nije objavljena" };
            }
            else
            {
                odgovor = tecajevi
                    .Where(t => valute == null || valute.Contains(t[0], StringComparer.OrdinalIgnoreCase))
                    .Select(t => new Dictionary<string, string>
                    {
                        { "broj_tecajnice", dan.DayOfYear.ToString() },
                        { "datum_primjene", dan.ToString("yyyy-MM-dd") },
                        { "drzava", t[2] },
                        { "drzava_iso", t[3] },
                        { "sifra_valute", t[1] },
                        { "valuta", t[0] },
                        { "kupovni_tecaj", t[4] },
                        { "srednji_tecaj", t[5] },
                        { "prodajni_tecaj", t[6] }
                    }).ToList();
            }
            Console.WriteLine("{0:HH:mm:ss} {1} -> {2}", DateTime.Now, ctx.Request.Url.PathAndQuery, status);
            byte[] b = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(odgovor));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }
    }
}
