/*
 * Builds the ZP summary-report object for one period. Metadata and header come from Common, and
 * rows come from OperationPDV.PDV_ZP. Each row's amount is folded into one line per VAT key and
 * into a report-wide total. Lines are stored in first-seen order in an array sized up front by
 * Common.CountByVat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using MK.Utility;
using PUZP;

namespace FenneLia.PDVData.Data
{
    class ObrPDV_ZP
    {


        #region static support

        public ObrPDV_ZP()
        {

        }


        #endregion
        /// <summary>
        /// Rows with the same GetVAT key merge into one sIsporuka, found through the dictionary. I1
        /// collects PD 19 amounts and I4 collects PD 20 amounts.
        /// </summary>
        public PUZP.sObrazacZP KreirajObrazac(MetaData meta)
        {
            Common c = new Common();
            var o = new sObrazacZP();
            o.Metapodaci = c.MetadataZP(meta);
            o.Metapodaci.Naslov.Value = "Zbirna prijava za isporuke dobara i usluga u druge države članice Europske unije";
            o.Metapodaci.Uskladjenost.Value = "ObrazacZP-v1-0";
            o.Zaglavlje = c.ZaglavljeZP(meta);

            var dt = OperationPDV.PDV_ZP(meta);
            o.Tijelo = new sTijelo();
            // The slot index is rbr - 1, so this array needs at least one slot per distinct key
            // that GetVAT produces.
            o.Tijelo.Isporuke = new sIsporuka[Common.CountByVat(dt)];
            o.Tijelo.IsporukeUkupno = new sIsporukeUkupno();

            var dict = new Dictionary<string, sIsporuka>();
            int rbr = 1;
            foreach (DataRow r in dt.Rows)
            {
                int pd = Convert.ToInt32(r["PD"]);
                decimal iznos = Convert.ToDecimal(r["Iznos"].ToString());
                var VAT = Common.GetVAT(r["VAT"].ToString());
                decimal i1 = 0, i4 = 0;
                // SQL_ZP already limits PD to 19 and 20; any other value throws and no object is
                // returned.
                switch (pd)
                {
                    case 19:
                        i1 = iznos;
                        break;
                    case 20:
                        i4 = iznos;
                        break;
                    default:
                        throw new Exception("Knjiga " + pd.ToString() + "nije predviđena za ZP obrazac");
                }
                sIsporuka item = null;
                // On a miss, TryGetValue leaves item null, which starts a new line.
                dict.TryGetValue(VAT, out item);

                if (item == null)
                {
                    item = new sIsporuka();
                    o.Tijelo.Isporuke[rbr - 1] = item;
                    // RedBr follows first appearance, so the first key gets "1", the next new key
                    // gets "2", and so on.
                    item.RedBr = rbr.ToString();
                    // The parse ignores case, and a DRZ value missing from tKodDrzave throws.
                    item.KodDrzave = (tKodDrzave)(Enum.Parse(typeof(tKodDrzave), r["DRZ"].ToString(), true));
                    // The country code is stripped out of the VAT text, so "si12345678" with DRZ
                    // "SI" gives PDVID "12345678".
                    item.PDVID = VAT.ToUpper().Replace(r["DRZ"].ToString().ToUpper(), "");
                    rbr++;
                    dict.Add(VAT, item);
                }
                else
                {
                    item = dict[VAT];
                }

                // I1 and I4 accumulate across merged rows, while I2 and I3 are set to zero on
                // every row.
                item.I1 += i1;
                item.I2 = 0;
                item.I3 = 0;
                item.I4 += i4;

                o.Tijelo.IsporukeUkupno.I1 += i1;
                o.Tijelo.IsporukeUkupno.I4 += i4;


            }

            return o;
        }



    }
}
