/*
 * Builds the PDVS form, which lists amounts per foreign VAT number from the PDV_S table. Rows are
 * grouped by the first token of their VAT value. Book 7 amounts go to I1 and book 8 amounts go to
 * I2, both per group and in the overall totals. Any other book aborts the build with an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenneLia.PDVData.Data;
using PUPDVS;

namespace FenneLia.PDVData.Data
{
    class ObrPDV_S
    {
        public ObrPDV_S()
        {
        }
        public sObrazacPDVS KreirajObrazac(MetaData meta)
        {
            Common helper = new Common();
            sObrazacPDVS obrPDVS = new sObrazacPDVS();
            obrPDVS.Metapodaci = helper.MetadataPDVS(meta);
            obrPDVS.Metapodaci.Naslov.Value = "Prijava za stjecanje dobara i primljene usluge iz drugih država članica Europske unije";
            obrPDVS.Metapodaci.Uskladjenost.Value = "ObrazacPDVS-v1-0";
            obrPDVS.Zaglavlje = helper.ZaglavljePDVS(meta);

            DataTable pdv_s = OperationPDV.PDV_S(meta);

            obrPDVS.Tijelo = new sTijelo();
            // Sized by the count of distinct trimmed VAT values; slots are filled in the order in
            // which each grouped VAT number first appears.
            obrPDVS.Tijelo.Isporuke = new sIsporuka[Common.CountByVat(pdv_s)];
            obrPDVS.Tijelo.IsporukeUkupno = new sIsporukeUkupno();
            Dictionary<string, sIsporuka> isporuke = new Dictionary<string, sIsporuka>();
            int isporukaNumber = 1;
            foreach (DataRow dr in pdv_s.Rows)
            {
                string vat = Common.GetVAT(dr["VAT"].ToString());

                int knjiga = Convert.ToInt32(dr["PD"]);

                // Iznos is parsed from its text form, which Convert.ToDecimal reads with the
                // current culture.
                decimal iznos = Convert.ToDecimal(dr["Iznos"].ToString());
                decimal isporuke_iznos = 0;
                decimal primitak_iznos = 0;
                switch (knjiga)
                {
                    case 7:
                        isporuke_iznos = iznos;
                        break;
                    case 8:
                        primitak_iznos = iznos;
                        break;
                    default:
                        throw new Exception("Knjiga " + knjiga + "nije predviđena za S obrazac");
                }
                obrPDVS.Tijelo.IsporukeUkupno.I1 += isporuke_iznos;
                obrPDVS.Tijelo.IsporukeUkupno.I2 += primitak_iznos;
                sIsporuka actIsporuka = null;
                isporuke.TryGetValue(vat, out actIsporuka);
                if (actIsporuka == null)
                {
                    actIsporuka = new sIsporuka();
                    obrPDVS.Tijelo.Isporuke[isporukaNumber - 1] = actIsporuka;
                    actIsporuka.RedBr = isporukaNumber.ToString();
                    // On the first row of a VAT number, the entry is numbered from 1. DRZ is
                    // parsed case-insensitively into the country code enum, which throws for a
                    // name not in it. Every occurrence of the country code is removed from the
                    // upper-cased VAT, so "si12345678" with DRZ "SI" gives "12345678".
                    actIsporuka.KodDrzave = (tKodDrzave)Enum.Parse(typeof(tKodDrzave), dr["DRZ"].ToString(), true);
                    actIsporuka.PDVID = vat.ToUpper().Replace(dr["DRZ"].ToString().ToUpper(), "");
                    isporukaNumber++;
                    isporuke.Add(vat, actIsporuka);
                }
                else
                {
                    actIsporuka = isporuke[vat];
                }
                actIsporuka.I1 += isporuke_iznos;
                actIsporuka.I2 += primitak_iznos;
            }
            return obrPDVS;
        }
    }
}
