/*
 * Builds the PPO report object for a period. It sets the header and a period marker, then reads
 * rows from OperationPDV.PDV_PPO and drops any that match the skip list. The remaining rows are
 * grouped by calendar month and then by OIB, with amounts summed at both levels. Grouping also
 * writes a plain-text monthly summary to the default output directory. KreirajTijelo then turns
 * each month group into a delivery entry with per-buyer lines, a month total and a grand total.
 */
using MK.Utility;
using PUPPO;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace FenneLia.PDVData.Data
{
    class ObrPPO
    {
        public PUPPO.sObrazacPPO20132014 KreirajObrazac(MetaData meta, List<SkipItem> skipItems)
        {
            Common c = new Common();
            var o = new sObrazacPPO20132014();
            o.Metapodaci = c.MetadataPPO(meta);
            o.Metapodaci.Naslov.Value = "Prijava poreza na dodanu vrijednost";
            o.Metapodaci.Uskladjenost.Value = "ObrazacPPO20132014-v1-0";
            o.Zaglavlje = c.ZaglavljePPO(meta);
            // The Oznaka marker is chosen from the year of the period start. Only two years are
            // mapped, to 1 and 2; any other year throws before any data is read.
            int m = 0;
            switch (o.Zaglavlje.Razdoblje.DatumOd.Year)
            {
                case 2013:
                    m = 1;
                    break;
                case 2014:
                    m = 2;
                    break;
                default:
                    throw new Exception("Godina nije podržana oznakom");
            }
            o.Zaglavlje.Razdoblje.Oznaka = m.ToString();
            o.Tijelo = new sTijelo();


            var dt = OperationPDV.PDV_PPO(meta);
            var z = RasporediPoMjesecima(dt,skipItems);
            KreirajTijelo(z, o);
            return o;
        }

        /// <summary>
        /// Months are keyed as "YYYY/MM" with zero padding in a SortedDictionary, so plain string
        /// order is also calendar order. The returned list therefore runs from the oldest month to
        /// the newest.
        /// </summary>
        List<NasaIsporuka> RasporediPoMjesecima(DataTable dt, List<SkipItem> skipItems)
        {
            var dict = new SortedDictionary<string, NasaIsporuka>();

            foreach (DataRow r in dt.Rows)
            {
                var vs = Convert.ToInt32(r["vs"]);
                var br = Convert.ToInt32(r["br"]);
                // A row is skipped only when both its vs and br match the same SkipItem; a null
                // list skips nothing.
                if (skipItems != null && skipItems.Exists(s => s.VS == vs && s.BRD == br))
                    continue;
                var oib = r["oibbr"].ToString();
                var dat = r["dat"].ToString();
                decimal iznos  = Convert.ToDecimal(r["iznos"]);

                // dat is read as eight digits YYYYMMDD. Inserting at 4 gives "YYYY-MMDD", and
                // inserting at 7 in that longer string gives "YYYY-MM-DD" for DateTime.Parse.
                dat = dat.Insert(4, "-").Insert(7, "-");
                var dateTime = DateTime.Parse(dat);
                var kljuc = string.Format("{0:0000}/{1:00}", dateTime.Year, dateTime.Month);
                if (!dict.ContainsKey(kljuc))
                {
                    var ni = new NasaIsporuka();
                    ni.Godina = dateTime.Year;
                    ni.Mjesec = dateTime.Month;
                    dict.Add(kljuc, ni);
                }
                if (!dict[kljuc].Detalji.ContainsKey(oib))
                {
                    dict[kljuc].Detalji.Add(oib, 0);
                }
                // The per-OIB sum and the month total Tot both grow by the same amount, so Tot
                // equals the sum of Detalji.
                dict[kljuc].Detalji[oib] += iznos;
                dict[kljuc].Tot += iznos;
            }

            List<NasaIsporuka> l = new List<NasaIsporuka>();
            string t = "";
            foreach (var e in dict.Values)
            {
                l.Add(e);
                // Each summary line holds year/month and then Tot and TotOstalo, right-aligned in
                // 20-character columns with two decimals.
                t += string.Format("{0}/{1} {2,20:#0.00} {3,20:#0.00} \r\n", e.Godina, e.Mjesec, e.Tot, e.TotOstalo); 
            }
            // The file name carries today's date, so a second run on the same day overwrites the
            // earlier summary.
            File.WriteAllText(AppSpecific.DefaultOutputDir() + "\\"  + DateTime.Now.ToString("yyyy-MM-dd") + " PPO.txt", t);
            return l;
        }


        /// <summary>
        /// The input list is expected in month order from RasporediPoMjesecima, and the entries
        /// keep that order.
        /// </summary>
        void KreirajTijelo(List<NasaIsporuka> naseIsporuke, sObrazacPPO20132014 o)
        {
            o.Tijelo.Isporuke = new sIsporukaPodatak[naseIsporuke.Count];
            for (int i = 0; i < o.Tijelo.Isporuke.Length; i++)
            {
                var item = new sIsporukaPodatak();
                var ni = naseIsporuke[i];
                o.Tijelo.Isporuke[i] = item;
                item.DatumOd = new DateTime(ni.Godina, ni.Mjesec, 1);
                // Adding one month and subtracting one day gives the month's last day; month 2 of
                // a non-leap year ends on the 28th.
                item.DatumDo = item.DatumOd.AddMonths(1).AddDays(-1);
                item.Podaci = new sPodatak[ni.Detalji.Count];
                int ix = 0;
                foreach (var k in ni.Detalji)
                {
                    item.Podaci[ix] = new sPodatak();
                    // RedniBroj restarts at 1 in each month and follows the sorted order of the
                    // OIB keys.
                    item.Podaci[ix].RedniBroj = (ix + 1).ToString();
                    item.Podaci[ix].OIB = k.Key.Trim(); ;
                    item.Podaci[ix].Iznos = k.Value;
                    // Each amount goes into both the month's Iznos and the report-wide Ukupno.
                    item.Iznos += item.Podaci[ix].Iznos;
                    o.Tijelo.Ukupno += item.Podaci[ix].Iznos;
                    ix++;
                }
            }

        }
    }


    /// <summary>
    /// Collects one calendar month of rows, keyed by OIB exactly as read; trimming happens only
    /// when the output is written.
    /// </summary>
    class NasaIsporuka
    {
        public int Mjesec { get; set; }
        public int Godina { get; set; }
        public decimal Tot { get; set; }
        public decimal TotOstalo { get; set; }
        public SortedDictionary<string, decimal> Detalji { get; set; }

        public NasaIsporuka()
        {
            Detalji = new SortedDictionary<string, decimal>();
        }
    }

    /// <summary>
    /// A row to leave out of the PPO, matched on both VS (against column vs) and BRD (against
    /// column br).
    /// </summary>
    class SkipItem
    {
        public int VS { get; set; }
        public int BRD { get; set; }
    }
}
