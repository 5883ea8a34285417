/*
 * Fetches exchange rates day by day from the TecajUrl service and writes buy, middle and sell
 * rates into Tecaj for every returned currency that also exists in Val. Load walks the date range
 * and skips days that already have buy rates unless force is set. For each remaining day it asks
 * GetRate for the JSON list, calls SetTecaj three times per currency, saves after each currency
 * and raises Progress. Days answered with 404 are skipped, any other failure stops the run with an
 * exception, and at the end the LastGARROBEXExchgRateDate option moves forward to the last
 * processed day.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Loaders
{
    /// <summary>
    /// Učitavanje tečajne liste (tečajevi u eurima, servis TecajUrl iz App.config) u Tecaj:
    /// kupovni, srednji i prodajni tečaj za svaki dan razdoblja i svaku valutu iz šifrarnika valuta
    /// </summary>
    public class ExchangeRateLoader
    {
        public delegate void ProgressDel(DateTime datum, string val, string valn);

        /// <summary>
        /// Javlja svaku učitanu valutu
        /// </summary>
        public event ProgressDel Progress;

        /// <param name="force">true: ponovno učitava i dane za koje tečajevi već postoje</param>
        public void Load(DateTime from, DateTime to, bool force)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            List<Val> vals = ctx.Val.ToList();
            DateTime zadnji = DateTime.MinValue;

            // Both ends are inclusive and compared as dates only, so a range from one day to the
            // same day loads exactly that day.
            for (DateTime dan = from.Date; dan <= to.Date; dan = dan.AddDays(1))
            {
                // A single buy-rate row for any currency marks the day as already loaded.
                if (!force && ctx.Tecaj.Any(x => x.Datum == dan && x.VRK == (int)VRK.GARROBEXKupovni))
                {
                    continue;
                }

                RateResponse res = GetRate(dan, vals);
                // A 404 means there is no list for that day. The day is skipped and zadnji is not
                // updated.
                if (res.ResponseCode == RateResponse.Code.NOT_FOUND_404)
                {
                    continue;
                }
                if (res.ResponseCode == RateResponse.Code.OTHER_ERROR)
                {
                    // Days and currencies saved before the failure stay in the database, and the
                    // option update below is not reached.
                    throw new Exception("Greška kod učitavanja tečajne liste za " + dan.ToString("dd.MM.yyyy") + ": " + res.Exception.Message, res.Exception);
                }

                foreach (RateDetail d in res.Rate.Valute)
                {
                    SetTecaj(ctx, dan, d, VRK.GARROBEXKupovni, d.Buy);
                    SetTecaj(ctx, dan, d, VRK.GARROBEXSrednji, d.Middle);
                    SetTecaj(ctx, dan, d, VRK.GARROBEXProdajni, d.Sell);
                    // Because saving happens per currency, a failure partway through a day leaves
                    // the earlier currencies of that day stored.
                    ctx.SaveChanges();

                    // The lookup always finds a match, because GetRate takes IDVal from this same
                    // vals list.
                    Progress?.Invoke(dan, d.ValCode, vals.First(x => x.ID == d.IDVal).Naziv);
                }
                // zadnji is set even when the list had no known currencies, so it marks the last
                // day processed rather than the last day with data.
                zadnji = dan;
            }

            Opc opc = ctx.Opc.Find("LastGARROBEXExchgRateDate");
            // The option row must already exist. Its value is parsed with the invariant culture
            // and replaced only when it is older, so loading an earlier range never moves it back.
            if (zadnji != DateTime.MinValue && opc != null && DateTime.Parse(opc.Val, CultureInfo.InvariantCulture) < zadnji)
            {
                opc.Val = zadnji.ToString(CultureInfo.InvariantCulture);
                ctx.SaveChanges();
            }
        }

        void SetTecaj(FenneLiaEntities ctx, DateTime dan, RateDetail d, VRK vrk, decimal tecaj)
        {
            // An existing row for the same day, currency and rate type is updated in place, so a
            // forced reload overwrites rates instead of duplicating them.
            Tecaj t = ctx.Tecaj.FirstOrDefault(x => x.Datum == dan && x.IDVal == d.IDVal && x.VRK == (int)vrk);
            if (t == null)
            {
                t = new Tecaj { Datum = dan, IDVal = d.IDVal, VRK = (int)vrk };
                ctx.Tecaj.Add(t);
            }
            // Units is always 1 from GetRate, so each rate is stored per one unit of currency.
            t.ValJed = d.Units;
            t.Tecaj1 = tecaj;
            t.SysTime = DateTime.Now;
            t.SysUser = Cfg.Instance.IDUsr;
        }

        /// <summary>
        /// Tečajna lista za dan; valute koje nisu u šifrarniku se preskaču
        /// </summary>
        RateResponse GetRate(DateTime dan, List<Val> vals)
        {
            RateResponse res = new RateResponse();
            try
            {
                // The day is sent as the datum-primjene query value in yyyy-MM-dd form.
                string url = ConfigurationManager.AppSettings["TecajUrl"] + "?datum-primjene=" + dan.ToString("yyyy-MM-dd");
                string json;
                using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                {
                    json = wc.DownloadString(url);
                }

                Rate rate = new Rate { DateApplication = dan, DateCreated = DateTime.Now };
                foreach (GARROBEXTecajnica t in JsonConvert.DeserializeObject<List<GARROBEXTecajnica>>(json))
                {
                    // Every entry carries the list number, so rate.No ends up holding the number
                    // from the last entry read.
                    rate.No = Convert.ToInt32(t.broj_tecajnice);
                    Val val = vals.FirstOrDefault(x => x.Kod == t.valuta);
                    if (val == null)
                    {
                        continue;
                    }
                    rate.Valute.Add(new RateDetail
                    {
                        IDVal = val.ID,
                        ValCode = val.Kod,
                        Units = 1,
                        Buy = Iznos(t.kupovni_tecaj),
                        Middle = Iznos(t.srednji_tecaj),
                        Sell = Iznos(t.prodajni_tecaj)
                    });
                }
                res.Rate = rate;
                res.ResponseCode = RateResponse.Code.OK;
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                res.ResponseCode = RateResponse.Code.NOT_FOUND_404;
                res.Exception = ex;
            }
            catch (Exception ex)
            {
                res.ResponseCode = RateResponse.Code.OTHER_ERROR;
                res.Exception = ex;
            }
            return res;
        }

        /// <summary>
        /// Iznosi tečajne liste su s decimalnim zarezom
        /// </summary>
        static decimal Iznos(string s)
        {
            // Swaps the comma for a dot before invariant parsing, so "1,2345" becomes 1.2345.
            return decimal.Parse(s.Replace(",", "."), CultureInfo.InvariantCulture);
        }
    }
}
