/*
 * Creates an unposted supplier receipt (SklDok) from an incoming invoice's costing (Kalk), in the
 * company's first non-sales warehouse. Each costing line becomes one receipt line, priced at the
 * costing's VPCijena in the primary currency. The receipt and the invoice's back-link (Veza_VS,
 * Veza_IDDoc) are saved in one transaction. An invoice that already has Veza_IDDoc set is refused
 * before any warehouse or counter work.
 */
using System;
using System.Linq;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using CALNELIA.Utility;

namespace FenneLia.Processors
{
    /// <summary>
    /// Ulazni račun s kalkulacijom postaje primka dobavljača skladišta nabave: stavke kalkulacije s obračunskom (VP) cijenom.
    /// Primka je nedojavljena; zalihu mijenja njena dojava u skladištu.
    /// </summary>
    class UfaUPrimku
    {
        public void PerformConversion(int idRacUlazni)
        {
            var ctx = new FenneLiaEntities();
            RacUlazni r = ctx.RacUlazni.Find(idRacUlazni);
            if (r.Veza_IDDoc != null)
            {
                Util.MBoxErr($"Za račun već postoji primka ID={r.Veza_IDDoc}!");
                return;
            }
            Kalk kalk = ctx.Kalk.Find(r.Veza_IDKalk);

            // The receiving warehouse is the SklMod with the lowest IDOrg among the current
            // company's organisations whose mode is not Prodaja.
            var skl = (from m in ctx.SklMod
                       join o in ctx.Org on m.IDOrg equals o.ID
                       where o.IDPod == Cfg.Instance.IDPod && m.SKL_ISKL != (int)SKL_ISKL.Prodaja
                       orderby m.IDOrg
                       select m).FirstOrDefault();
            if (skl == null)
            {
                Util.MBoxErr("Nema skladišta nabave! Podesite skladište u podešavanjima skladišta.");
                return;
            }

            using (var tran = ctx.Database.BeginTransaction())
            {
                int vs = (int)VSDoc.PrimkaDobavljaca;
                var sklHlp = new SKLHelper(ctx);
                sklHlp.InitBrojac(vs);
                var brojac = sklHlp.GetBrojac(vs, ctx);

                var dok = new SklDok();
                ctx.SklDok.Add(dok);
                dok.IDPod = Cfg.Instance.IDPod;
                dok.VS = vs;
                dok.Broj = brojac.Brojac.ToString();
                dok.DatDokumenta = r.DatIsporuke.Date;
                dok.I_IDPartner = r.IDPartner;
                dok.U_IDOrg_Skl = skl.IDOrg;
                dok.SKL_TIPI = (int)SKL_TIP.Dobavljac;
                dok.SKL_TIPU = (int)SKL_TIP.Skladiste;
                dok.SKL_IDOK = (int)SKL_IDOK.Nedojavljeno;
                dok.BrojDokumentaTudjeg = r.Broj;
                dok.Veza_IDRac = r.ID;
                dok.Veza_IDRac_VS = r.VS;
                dok.Veza_IDKalk = kalk.ID;
                // The receipt is kept in the primary currency, so its currency rate is fixed at 1
                // on the document date. The secondary rate is copied from the invoice.
                dok.IDVal = Cfg.Instance.PrimValID;
                dok.TecValDat = dok.DatDokumenta;
                dok.TecValJed = 1;
                dok.TecValIzn = 1;
                dok.TecSecDat = r.TecSecDat;
                dok.TecSecJed = r.TecSecJed;
                dok.TecSecIzn = r.TecSecIzn;
                dok.Napomena = Util.TrimToLen($"Ulazni račun {r.Broj}, kalkulacija {kalk.Broj}", 1000);
                dok.SysUser = Cfg.Instance.IDUsr;
                dok.SysTime = DateTime.Now;

                int idPoz = sklHlp.GetDefPozID();
                foreach (var k in ctx.KalkDet.Where(x => x.IDKalk == kalk.ID).OrderBy(x => x.Rbr).ToList())
                {
                    Roba rb = ctx.Roba.Find(k.IDRoba);
                    var det = new SklDokDet();
                    dok.SklDokDet.Add(det);
                    // RB counts 1, 2, 3 in costing Rbr order and is also passed to Get_UI, whose
                    // result is stored as SKL_UI.
                    det.RB = dok.SklDokDet.Count;
                    det.SKL_UI = (int)sklHlp.Get_UI(VSDoc.PrimkaDobavljaca, det.RB);
                    det.IDRoba = rb.ID;
                    det.IDSklPoz = idPoz;
                    det.IDKlas = rb.IDKlas;
                    det.BJTP = rb.BJTP;
                    det.TBJTP = rb.TBJTP;
                    det.VRSTA = 1;
                    det.Kol = k.Kol;
                    det.Cijena = k.VPCijena;
                    det.PrimCijena = k.VPCijena;
                    // The secondary price is rounded to 4 decimals and set to 0 when the rate is
                    // 0, so there is no division by zero. Example: VPCijena 10 with rate 7.5 gives
                    // 1.3333; for Kol 3, Izn is 30.00 and SecIzn is round(3.9999) = 4.00.
                    det.SecCijena = dok.TecSecIzn == 0 ? 0 : Math.Round(det.PrimCijena / dok.TecSecIzn, 4, MidpointRounding.AwayFromZero);
                    det.Izn = Math.Round(det.Kol * det.Cijena, 2, MidpointRounding.AwayFromZero);
                    det.PrimIzn = det.Izn;
                    det.SecIzn = Math.Round(det.Kol * det.SecCijena, 2, MidpointRounding.AwayFromZero);
                    det.Neto = rb.NETO;
                    det.Bruto = rb.BRUTO;
                    det.Lit = rb.LIT;
                    det.SysUser = Cfg.Instance.IDUsr;
                    det.SysTime = DateTime.Now;
                }
                // The first save assigns dok.ID, which the invoice then stores. If either save
                // throws, Commit is never reached; with no catch, the exception propagates to the
                // caller.
                ctx.SaveChanges();

                r.Veza_VS = vs;
                r.Veza_IDDoc = dok.ID;
                ctx.SaveChanges();
                tran.Commit();

                // The message and the DirtyScreen call run only after the commit succeeded.
                Util.MBoxInfo($"Primka {dok.Broj} (ID={dok.ID}) je kreirana!");
                Cfg.Instance.DirtyScreen(typeof(Data.SrcSklDok));
            }
        }
    }
}
