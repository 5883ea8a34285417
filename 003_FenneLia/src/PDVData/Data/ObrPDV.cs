/*
 * Builds the PDV return object from two tax tables. KreirajObrazac fills the metadata and header
 * through Common and loads both tables once into fields. Part_I, Part_II and Part_III then fill
 * sections 100, 200 and 300 of the body by summing rows by book number and, where a line is split,
 * by rate 5, 13 or 25. The fields must be loaded before the Part_* calls, and Part_II and Part_III
 * must run before the 000 and 400 totals are derived from their results.
 */
using System.Data;
using FenneLia.PDVData.Data;
using PUPDV2015;
using FenneLia.Model;
using FenneLia;

namespace FenneLia.PDVData.Data
{
    class ObrPDV
    {
        private const int Zendavan_i_Podracun = 100;
        private DataTable porez_je_0;
        private DataTable samoOporezivo;

        public ObrPDV()
        {

        }
        /// <summary>
        /// Returns the built form without writing it; Common.ToFile does that. Each call reloads
        /// both tables into the fields, so the previous call's data is replaced.
        /// </summary>
        public sObrazacPDV KreirajObrazac(MetaData meta)
        {
            Common helper = new Common();
            sObrazacPDV obrPDV = new sObrazacPDV();
            obrPDV.Metapodaci = helper.MetadataPDV(meta);
            // Overwrites the title and conformance values taken from meta with the ones fixed for
            // this form.
            obrPDV.Metapodaci.Naslov.Value = "Prijava poreza na dodanu vrijednost";
            obrPDV.Metapodaci.Uskladjenost.Value = "ObrazacPDV-v10-0";
            obrPDV.Zaglavlje = helper.ZaglavljePDV(meta);

            // The two tables differ only in the TipPdv passed: porez_je_0 feeds section 100 and
            // samoOporezivo feeds sections 200 and 300.
            this.porez_je_0 = OperationPDV.PDV(meta, TipPdv.Porez_Je_0);
            this.samoOporezivo = OperationPDV.PDV(meta, TipPdv.NemaPoreza);

            obrPDV.Tijelo = new PUPDV2015.sTijelo();
            Part_I(obrPDV.Tijelo);
            Part_II(obrPDV.Tijelo);
            Part_III(obrPDV.Tijelo);
            // Podatak000 adds section 100's total to section 200's taxable value; for 1000 in 100
            // and 5000 in 200, it is 6000.
            obrPDV.Tijelo.Podatak000 = obrPDV.Tijelo.Podatak100 + obrPDV.Tijelo.Podatak200.Vrijednost;
            // Podatak400 is section 200's tax minus section 300's tax, so it is negative when the
            // 300 tax is larger: 1250 against 1600 gives -350.
            if (obrPDV.Tijelo.Podatak200.Porez > obrPDV.Tijelo.Podatak300.Porez)
            {
                obrPDV.Tijelo.Podatak400 = obrPDV.Tijelo.Podatak200.Porez - obrPDV.Tijelo.Podatak300.Porez;
            }
            else
            {
                obrPDV.Tijelo.Podatak400 = obrPDV.Tijelo.Podatak200.Porez - obrPDV.Tijelo.Podatak300.Porez;
            }

            obrPDV.Tijelo.Podatak500 = meta.ViseUplaceno;

            {
                // Looks up the partner by Cfg.Instance.IDPartnerPod through a new FenneLiaEntities
                // context; when none is found, a message box reports it and the form is still
                // returned.
                Partner pod = new FenneLiaEntities().Partner.Find(Cfg.Instance.IDPartnerPod);
                if (pod != null)
                {
                    if (pod.TIPPDV == 2)
                    {
                    }
                }
                else
                {
                    MK.Utility.Util.MBoxErr("Ne mogu naći partnera za PDV prijavu:" + Cfg.Instance.IDPod.ToString());
                }
            }
            obrPDV.Tijelo.Povrat = meta.Povrat;
            obrPDV.Tijelo.Predujam = meta.Predujam;
            // Predujam and UstupPovrata receive values, but with their Specified flags false,
            // XmlSerializer leaves both elements out of the XML.
            obrPDV.Tijelo.PredujamSpecified = false;
            obrPDV.Tijelo.UstupPovrata = meta.Ustup;
            obrPDV.Tijelo.UstupPovrataSpecified = false;
            return obrPDV;
        }
        private void Part_I(sTijelo t)
        {
            t.Podatak101 = SumMore(new int[] { 21 }, this.porez_je_0).Osnovica;
            t.Podatak102 = 0;
            t.Podatak103 = SumMore(new int[] { 19 }, this.porez_je_0).Osnovica;
            t.Podatak104 = SumMore(new int[] { 20 }, this.porez_je_0).Osnovica;
            t.Podatak105 = 0;
            t.Podatak106 = 0;
            t.Podatak107 = 0;
            t.Podatak108 = SumMore(new int[] { 11, 13, 16 }, this.porez_je_0).Iznos;
            t.Podatak109 = SumMore(new int[] { 14, 15 }, this.porez_je_0).Iznos;
            t.Podatak110 = 0;
            t.Podatak100 = t.Podatak101 + t.Podatak102 + t.Podatak103 + t.Podatak104 + t.Podatak105 + t.Podatak106 + t.Podatak107 + t.Podatak108 + t.Podatak109 + t.Podatak110;

        }
        private void Part_II(sTijelo t)
        {
            // Every 2xx entry is created before summing, because Total reads each of 201 to 214
            // and would fail on a null. Entries that no SumMore call below fills keep their
            // default zero values.
            t.Podatak200 = new sIsporuka();
            t.Podatak201 = new sIsporuka();
            t.Podatak202 = new sIsporuka();
            t.Podatak203 = new sIsporuka();
            t.Podatak204 = new sIsporuka();
            t.Podatak205 = new sIsporuka();
            t.Podatak206 = new sIsporuka();
            t.Podatak207 = new sIsporuka();
            t.Podatak208 = new sIsporuka();
            t.Podatak209 = new sIsporuka();
            t.Podatak210 = new sIsporuka();
            t.Podatak211 = new sIsporuka();
            t.Podatak212 = new sIsporuka();
            t.Podatak213 = new sIsporuka();
            t.Podatak214 = new sIsporuka();
            t.Podatak215 = new sIsporuka();
            SumMore(new int[] { 11, 13, 16 }, 5, this.samoOporezivo, t.Podatak201);
            SumMore(new int[] { 11, 13, 16 }, 13, this.samoOporezivo, t.Podatak202);
            SumMore(new int[] { 11, 13, 16 }, 25, this.samoOporezivo, t.Podatak203);
            SumMore(new int[] { 12 }, this.samoOporezivo, t.Podatak204);
            SumMore(new int[] { 17 }, 5, this.samoOporezivo, t.Podatak205);
            SumMore(new int[] { 17 }, 13, this.samoOporezivo, t.Podatak206);
            SumMore(new int[] { 17 }, 25, this.samoOporezivo, t.Podatak207);
            SumMore(new int[] { 18 }, 5, this.samoOporezivo, t.Podatak208);
            SumMore(new int[] { 18 }, 13, this.samoOporezivo, t.Podatak209);
            SumMore(new int[] { 18 }, 25, this.samoOporezivo, t.Podatak210);
            // Podatak200 starts at zero and accumulates 201 to 214; 215 is not part of this total.
            this.Total(t.Podatak200, t.Podatak201, t.Podatak202, t.Podatak203, t.Podatak204, t.Podatak205, t.Podatak206, t.Podatak207, t.Podatak208, t.Podatak209, t.Podatak210, t.Podatak211, t.Podatak212, t.Podatak213, t.Podatak214);
        }

        private void Part_III(sTijelo t)
        {
            t.Podatak300 = new sIsporuka();
            t.Podatak301 = new sIsporuka();
            t.Podatak302 = new sIsporuka();
            t.Podatak303 = new sIsporuka();
            t.Podatak304 = new sIsporuka();
            t.Podatak305 = new sIsporuka();
            t.Podatak306 = new sIsporuka();
            t.Podatak307 = new sIsporuka();
            t.Podatak308 = new sIsporuka();
            t.Podatak309 = new sIsporuka();
            t.Podatak310 = new sIsporuka();
            t.Podatak311 = new sIsporuka();
            t.Podatak312 = new sIsporuka();
            t.Podatak313 = new sIsporuka();
            t.Podatak314 = new sIsporuka();
            // Podatak315 is a plain decimal, not an sIsporuka, so it is added to 300's value after
            // Total and never to its tax.
            t.Podatak315 = 0;
            SumMore(new int[] { 1, 2, 3, 5, 6 }, 5, this.samoOporezivo, t.Podatak301);
            SumMore(new int[] { 1, 2, 3, 5, 6 }, 13, this.samoOporezivo, t.Podatak302);
            SumMore(new int[] { 1, 2, 3, 5, 6 }, 25, this.samoOporezivo, t.Podatak303);
            SumMore(new int[] { 9 }, this.samoOporezivo, t.Podatak304);
            SumMore(new int[] { 7 }, 5, this.samoOporezivo, t.Podatak305);
            SumMore(new int[] { 7 }, 13, this.samoOporezivo, t.Podatak306);
            SumMore(new int[] { 7 }, 25, this.samoOporezivo, t.Podatak307);
            SumMore(new int[] { 8 }, 5, this.samoOporezivo, t.Podatak308);
            SumMore(new int[] { 8 }, 13, this.samoOporezivo, t.Podatak309);
            SumMore(new int[] { 8 }, 25, this.samoOporezivo, t.Podatak310);
            SumMore(new int[] { 10 }, 5, this.samoOporezivo, t.Podatak311);
            SumMore(new int[] { 10 }, 13, this.samoOporezivo, t.Podatak312);
            SumMore(new int[] { 10 }, 25, this.samoOporezivo, t.Podatak313);
            SumMore(new int[] { 4, 5 }, this.samoOporezivo, t.Podatak314);
            this.Total(t.Podatak300, t.Podatak301, t.Podatak302, t.Podatak303, t.Podatak304, t.Podatak305, t.Podatak306, t.Podatak307, t.Podatak308, t.Podatak309, t.Podatak310, t.Podatak311, t.Podatak312, t.Podatak313, t.Podatak314);
            t.Podatak300.Vrijednost += t.Podatak315;
        }

        /// <summary>
        /// Adds each entry's value and tax into tot without resetting it, so tot must start at
        /// zero; a pre-filled tot keeps its contents and has the entries added on top.
        /// </summary>
        private void Total(sIsporuka tot, params sIsporuka[] list)
        {
            foreach (sIsporuka isporuka in list)
            {
                tot.Vrijednost += isporuka.Vrijednost;
                tot.Porez += isporuka.Porez;
            }
        }

        /// <summary>
        /// Sums PorezPoStopi over several books at one rate and returns the combined result; books
        /// 11 and 13 at rate 25 with bases 100 and 40 give base 140.
        /// </summary>
        private PDVResult SumMore(int[] knjige, decimal stopa, DataTable tablica)
        {
            PDVResult result = new PDVResult();
            foreach (int knjiga in knjige)
            {
                PDVResult res = Common.PorezPoStopi(knjiga, stopa, tablica);
                result.Osnovica += res.Osnovica;
                result.Porez += res.Porez;
                result.Iznos += res.Iznos;
            }
            return result;
        }

        /// <summary>
        /// Same sum as the overload above, but written into isporuka: Vrijednost takes the base and
        /// Porez takes the tax.
        /// </summary>
        private void SumMore(int[] knjige, decimal stopa, DataTable tablica, sIsporuka isporuka)
        {
            PDVResult result = new PDVResult();
            foreach (int knjiga in knjige)
            {
                PDVResult res = Common.PorezPoStopi(knjiga, stopa, tablica);
                result.Osnovica += res.Osnovica;
                result.Porez += res.Porez;
                result.Iznos += res.Iznos;
            }
            isporuka.Vrijednost = result.Osnovica;
            isporuka.Porez = result.Porez;
        }

        /// <summary>
        /// Sums over several books at every rate through PorezUkupno and writes the base and tax
        /// into isporuka.
        /// </summary>
        private void SumMore(int[] knjige, DataTable tablica, sIsporuka isporuka)
        {
            PDVResult result = new PDVResult();
            foreach (int knjiga in knjige)
            {
                PDVResult res = Common.PorezUkupno(knjiga, tablica);
                result.Osnovica += res.Osnovica;
                result.Porez += res.Porez;
                result.Iznos += res.Iznos;
            }
            isporuka.Vrijednost = result.Osnovica;
            isporuka.Porez = result.Porez;
        }

        /// <summary>
        /// Returns the all-rate sums for several books; each of the three totals comes from its own
        /// PorezUkupno call on the same table, so they match what a single call would give.
        /// </summary>
        private PDVResult SumMore(int[] knjige, DataTable tablica)
        {
            PDVResult result = new PDVResult();
            foreach (int knjiga in knjige)
            {
                result.Osnovica += Common.PorezUkupno(knjiga, tablica).Osnovica;
                result.Porez += Common.PorezUkupno(knjiga, tablica).Porez;
                result.Iznos += Common.PorezUkupno(knjiga, tablica).Iznos;
            }
            return result;
        }
    }
}
