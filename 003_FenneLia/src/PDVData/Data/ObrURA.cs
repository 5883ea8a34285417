/*
 * Builds the URA form: Common supplies metadata and header, OperationPDV.PDV_URA supplies one
 * table row per invoice, and KreirajTijelo turns each row into an sRacun. For each row, its ID
 * selects the PdvDet lines of that Pdv record. Those lines are summed per tax rate once in total
 * and once for each IPD status, and the per-rate dictionaries fill the R fields. Totali then sums
 * every R column into Ukupno, so it runs only after all rows exist.
 */
using URA;
using System.Collections.Generic;
using System;
using System.Linq;
using FenneLia.Model;
using FenneLia.Enums;
using CALNELIA.Utility;
using FenneLia.Processors;
using FenneLia.ModelLocal;
using System.Windows.Forms;
using FenneLia.Helper;

namespace FenneLia.PDVData.Data
{
    internal class ObrURA
    {
        /// <summary>
        /// Naslov and Uskladjenost are written into the Metapodaci built by MetadataURA, so the
        /// object initializer must run first. Tijelo must exist before KreirajTijelo fills it.
        /// </summary>
        public sObrazacURA KreirajObrazac(MetaData meta, List<SkipItem> skipItems)
        {
            Common C = new Common();
            sObrazacURA obrazac = new sObrazacURA()
            {
                Metapodaci = C.MetadataURA(meta),
                Zaglavlje = C.ZaglavljeURA(meta),
            };
            //zaglavlje dovrseno
            // ***************
            //******TIJELO ***********
            //****************

            obrazac.Metapodaci.Naslov.Value = "Knjiga primljenih (ulaznih) računa";
            obrazac.Metapodaci.Uskladjenost.Value = "ObrazacURA-v2-0";


            obrazac.Tijelo = new sTijelo();

            var dt = OperationPDV.PDV_URA(meta);
            KreirajTijelo(dt, obrazac);

            return obrazac;
        }

        private void KreirajTijelo(System.Data.DataTable dt, sObrazacURA o)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            // An empty table gives an empty array, and Totali then sums every column to zero.
            o.Tijelo.Racuni = new sRacun[dt.Rows.Count];
            int i = 0;

            foreach (System.Data.DataRow rw in dt.Rows)
            {
                // Each row runs three queries through the one ctx created here: all lines per
                // rate, then lines split by the Dojavljen and NijeDojavljen status of the header.
                int idPdv = Convert.ToInt32(((System.Data.DataRow)rw)["ID"]);

                //Ukupni iznosi za red
                var byPerTot = URAByPercentTot(idPdv, ctx);
                //Nije dojavljeno
                var byPerNotDoj = URAByPercent(idPdv, ctx, IPD.NijeDojavljen);
                //Dojavljeno
                var byPerDoj = URAByPercent(idPdv, ctx, IPD.Dojavljen);


                // Example: lines at 25% with base 100 and tax 25, and at 5% with base 40 and tax
                // 2, give R8 = 40, R10 = 100, R11 = 167 and R12 = 27. R11 and R12 cover every rate
                // present, even one without its own base column. R1 numbers rows from 1.
                o.Tijelo.Racuni[i] = new sRacun()
                {
                    R1 = (i + 1).ToString(),
                    R2 = rw["BRDK"].ToString(),
                    R3 = Convert.ToDateTime(rw["DatDok"]),
                    R4 = rw["Naziv"].ToString(),
                    R5 = rw["Mjesto"].ToString(),
                    R6 = 1,
                    R7 = rw["VAT"].ToString(),

                    //B. PDV obrasac s porezom po stopama
                    R8 = GetFromDict(5m, byPerTot).Osnovica,
                    R9 = GetFromDict(13m, byPerTot).Osnovica,
                    R10 = GetFromDict(25m, byPerTot).Osnovica,
                    R19 = GetFromDict(0m, byPerTot).Osnovica,

                    //C. PDV obrasca
                    R11 = byPerTot.Values.Sum(x => x.Porez + x.Osnovica),
                    R12 = byPerTot.Values.Sum(x => x.Porez),
                    R13 = GetFromDict(5m, byPerDoj).Porez,
                    R14 = GetFromDict(5m, byPerNotDoj).Porez,
                    R15 = GetFromDict(13m, byPerDoj).Porez,
                    R16 = GetFromDict(13m, byPerNotDoj).Porez,
                    R17 = GetFromDict(25m, byPerDoj).Porez,
                    R18 = GetFromDict(25m, byPerNotDoj).Porez,
                };

                i++;
            }

            Totali(o);
        }

        /// <summary>
        /// A missing dictionary or a missing rate yields a fresh URAItem. The last line is needed
        /// because a failed TryGetValue sets ret to its default value.
        /// </summary>
        private URAItem GetFromDict(decimal stopa, Dictionary<decimal, URAItem> dict)
        {
            URAItem ret = new URAItem();
            if (dict == null)
                return ret;

            if (dict.TryGetValue(stopa, out ret))
                return ret;

            return new URAItem();
        }

        private Dictionary<decimal, URAItem> URAByPercent(int idPdv, FenneLiaEntities ctx, IPD ipd)
        {
            var rez = new Dictionary<decimal, URAItem>();

            // Keeps only the given header, the given IPD status and lines with nonzero tax, then
            // sums tax and base per PorStopa. Grouping makes each rate key unique, so Add never
            // meets a duplicate.
            var q = from r in ctx.PdvDet
                    join rh in ctx.Pdv on r.IDPdv equals rh.ID
                    where rh.IPD == (int)ipd && r.ValPor != 0
                    && rh.ID == idPdv
                    group r by r.PorStopa into grpStp
                    select new URAItem
                    {
                        Stopa = grpStp.Key,
                        Porez = grpStp.Sum(x => x.ValPor),
                        Osnovica = grpStp.Sum(x => x.ValOsn)
                    };

            foreach (var item in q)
            {
                rez.Add(item.Stopa, item);
            }

            return rez;
        }

        private Dictionary<decimal, URAItem> URAByPercentTot(int idRacUlazni, FenneLiaEntities ctx)
        {
            var rez = new Dictionary<decimal, URAItem>();

            // Without the status and nonzero-tax filters, zero-tax lines stay in the result, which
            // is why R19 reads the 0% base from this dictionary.
            var q = from r in ctx.PdvDet
                    join rh in ctx.Pdv on r.IDPdv equals rh.ID
                    where rh.ID == idRacUlazni
                    group r by r.PorStopa into grpStp
                    select new URAItem
                    {
                        Stopa = grpStp.Key,
                        Porez = grpStp.Sum(x => x.ValPor),
                        Osnovica = grpStp.Sum(x => x.ValOsn)
                    };

            foreach (var item in q)
            {
                rez.Add(item.Stopa, item);
            }
            return rez;
        }

        private void Totali(sObrazacURA o)
        {
            // Each U field is the sum of the matching R field over all rows.
            sRacuniUkupno t = new sRacuniUkupno();
            o.Tijelo.Ukupno = t;

            t.U8 = o.Tijelo.Racuni.Sum(x => x.R8);
            t.U9 = o.Tijelo.Racuni.Sum(x => x.R9);
            t.U10 = o.Tijelo.Racuni.Sum(x => x.R10);
            t.U11 = o.Tijelo.Racuni.Sum(x => x.R11);
            t.U12 = o.Tijelo.Racuni.Sum(x => x.R12);
            t.U13 = o.Tijelo.Racuni.Sum(x => x.R13);
            t.U14 = o.Tijelo.Racuni.Sum(x => x.R14);
            t.U15 = o.Tijelo.Racuni.Sum(x => x.R15);
            t.U16 = o.Tijelo.Racuni.Sum(x => x.R16);
            t.U17 = o.Tijelo.Racuni.Sum(x => x.R17);
            t.U18 = o.Tijelo.Racuni.Sum(x => x.R18);
            t.U19 = o.Tijelo.Racuni.Sum(x => x.R19);
        }
    }
}
