/*
 * Inserts ten test work orders, each dated one to ten months back, with a random partner, worker
 * and product, and gives each five random detail lines. CreateFakeRadniNalog fills and saves every
 * head through the shared context, then MFakeRadniNalogDet adds the lines to that saved head and
 * saves again. Numbers come from RadniNalogHelper's counter, set up for document type 500.
 */
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneLia.DataLoader
{
    class FakeRadniNalog
    {
        private FenneLiaEntities ctx = new FenneLiaEntities();
        private RadniNalogHelper rnHlp = new RadniNalogHelper();
        private Random rnd;
        public void CreateFakeRadniNalog()
        {
            rnd = new Random(System.DateTime.Now.Millisecond);
            Helper.RacHelper rh = new Helper.RacHelper(null, null, this.ctx, null);
            List<NacinPlacanja> npList = new List<NacinPlacanja>();
            npList.Add(NacinPlacanja.TransakcijskiRacun);
            npList.Add(NacinPlacanja.Gotovina);
            List<PRIJ_KVAR> kvarList = Enum.GetValues(typeof(PRIJ_KVAR)).OfType<PRIJ_KVAR>().ToList();

            // These counts less one bound the random Skip offsets used below, so each pick is a
            // row at a random position in ID order.
            int brPar = ctx.Partner.Count() - 1;
            int brRad = ctx.Rad.Count() - 1;
            int brRob = ctx.Roba.Where(x => x.VKL == 10).Count() - 1;
            this.rnHlp.InitBrojac(500);
            foreach (int i in Enumerable.Range(1, 10))
            {
                Partner par = ctx.Partner.Where(x => x.SIFF != "0").OrderBy(x => x.ID).Skip(rnd.Next(0, brPar)).FirstOrDefault();
                Rad rad = ctx.Rad.OrderBy(x => x.ID).Skip(rnd.Next(0, brRad)).FirstOrDefault();
                Roba rob = ctx.Roba.Where(x => x.VKL == 10).OrderBy(x => x.ID).Skip(rnd.Next(0, brRob)).FirstOrDefault();
                RadNal rn = new RadNal();
                rn.IDPod = Cfg.Instance.IDPod;
                rn.VS = 500;
                // The counter is taken for VS 500, the same type InitBrojac prepared.
                rn.Broj = this.rnHlp.GetBrojacForUpdate(rn.VS, ctx).Brojac;
                rn.RnBrSer = $"{System.DateTime.Now.Year}-{i}";
                rn.RNSTS = (int)RNSTS.Otvoren;
                rn.IDPartner_Isporuka = par.ID;
                rn.IDPartner_RadniNalog = par.ID;
                // Next's exclusive bound keeps each index inside its list, so payment is transfer
                // or cash and the fault source is any PRIJ_KVAR value.
                rn.NP = (int)npList[rnd.Next(0, npList.Count)];
                rn.PRIJ_KVAR = (int)kvarList[rnd.Next(0, kvarList.Count)];
                rn.PrijavaKvaraDet = "Prijava putem:" + Enum.GetName(typeof(PRIJ_KVAR), rn.PRIJ_KVAR);
                // With i from 1 to 10, the document lands 1 to 10 months before now; delivery
                // follows 1 to 9 days later, and the report falls one day before.
                rn.DatDokumenta = System.DateTime.Now.AddMonths(i * -1);
                rn.DatIsporuke = rn.DatDokumenta.AddDays(rnd.Next(1, 10));
                rn.DatPrijava = rn.DatDokumenta.AddDays(-1);
                rn.Prijava_Opis = "Opis prijave" ;
                rn.Doc_Veza = null;
                rn.IDRad = rad.ID;
                rn.VRK = 101; 
                rn.IDVal = Cfg.Instance.PrimValID;
                rn.ZavrsniOpis = "Završni opis ...";
                rn.IDRoba = rob.ID;
                rh.CalcTecajVal(rn, rn.DatDokumenta);
                rh.CalcTecajSec(rn, rn.DatDokumenta);
                this.ctx.RadNal.Add(rn);
                // The head is saved before its lines so that rn.ID, copied into each line, holds
                // the stored key.
                this.ctx.SaveChanges();
                this.MFakeRadniNalogDet(rn);
            }
        }
        private void MFakeRadniNalogDet(RadNal rn)
        {
            int brRob = ctx.Roba.Where(x => x.VKL == 10).Count() - 1;
            foreach (int i in Enumerable.Range(1, 5))
            {
                Roba rob = ctx.Roba.Where(x => x.VKL == 10).OrderBy(x => x.ID).Skip(rnd.Next(0, brRob)).FirstOrDefault();
                RadNalDet rd = new RadNalDet();
                rd.IDRadNal = rn.ID;
                rd.Rbr = i;
                rd.DatServisa = System.DateTime.Now.AddDays(-1);
                rd.IDRoba = rob.ID;
                rd.IDRobaPak = 0;
                rd.IDRobaAmb = 0;
                rd.KolAmb = 0;
                rd.KolPak = 0;
                // Quantity is 1 to 4 and price 1 to 99; with 3 and 40 the line amount is 120, and
                // the primary-currency amount copies it unchanged.
                rd.KolDoc = rnd.Next(1, 5);
                rd.Cijena = rnd.Next(1, 100);
                rd.ICIJ = 0;
                rd.ValIzn = (rd.KolDoc * rd.Cijena);
                rd.PrimIzn = rd.ValIzn;
                rd.TRO_SERVIS = 1;
                rd.Napomena = "Napomena uz stavku " + rd.Rbr;
                rd.SysUser = Cfg.Instance.IDUsr;
                rd.SysTime = System.DateTime.Now;
                rn.RadNalDet.Add(rd);                
            }
            this.ctx.SaveChanges();
        }
    }
}
