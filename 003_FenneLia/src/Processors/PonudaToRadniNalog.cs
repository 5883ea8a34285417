/*
 * Turns a saved offer (a Rac row whose VS is Ponuda) into a new work order. It checks the offer,
 * builds one RadNal header from the offer's partners, currency and payment method, and adds one
 * RadNalDet per offer item, each charged to the customer. All of this is saved in one transaction.
 * Once the order's ID is known, the offer is linked to it through IDRadNal, so a second conversion
 * of the same offer stops at the duplicate check. Failures are shown to the user in a message box
 * and are not thrown.
 */
using System;
using System.Linq;
using FenneLia.Model;
using FenneLia.Helper;
using FenneLia.Forms.Helper;
using FenneLia.Enums;
using CALNELIA.Utility;

namespace FenneLia.Processors
{
    /// <summary>
    /// Ponuda postaje radni nalog: partneri, valuta i način plaćanja ponude, stavke ponude na teret korisnika
    /// </summary>
    class PonudaToRadniNalog
    {
        /// <summary>
        /// Each failed check shows a message and returns before anything is written. A missing
        /// offer, a row whose VS is not Ponuda, an already linked offer and an offer with no items
        /// all leave the database untouched.
        /// </summary>
        public void MakeRadniNalog(int idPonuda)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Rac p = ctx.Rac.Find(idPonuda);
            if (p == null || p.VS != (int)VSDoc.Ponuda)
            {
                Util.MBoxErr("Ne postoji ponuda ID:" + idPonuda.ToString());
                return;
            }
            if (p.IDRadNal != null)
            {
                Util.MBoxErr("Ponuda već ima radni nalog!");
                return;
            }
            if (p.RacDet.Count == 0)
            {
                Util.MBoxErr("Ponuda nema stavaka!");
                return;
            }

            // Work order series. RadniNalogToRacun accepts only orders whose VS is 500, so the two
            // values must change together.
            const int vs = 500;
            RadniNalogHelper rnHlp = new RadniNalogHelper();
            RacHelper rh = new RacHelper(null, null, ctx, null);
            rnHlp.InitBrojac(vs);
            using (var tran = ctx.Database.BeginTransaction())
            {
                try
                {
                    // The order's IDRoba is the item of the offer line with the lowest Rbr. IDRad
                    // falls back to the default value when the company has no Rad row.
                    RadNal rn = new RadNal
                    {
                        IDPod = Cfg.Instance.IDPod,
                        VS = vs,
                        RNSTS = (int)RNSTS.Otvoren,
                        RnBrSer = "",
                        IDPartner_RadniNalog = p.IDPartner_Racun,
                        IDPartner_Isporuka = p.IDPartner_Isporuka,
                        IDRoba = p.RacDet.OrderBy(x => x.Rbr).First().IDRoba,
                        DatDokumenta = DateTime.Now.Date,
                        DatIsporuke = DateTime.Now.Date,
                        DatPrijava = DateTime.Now,
                        IDVal = p.IDVal,
                        NP = p.NP,
                        VRK = RacHelper.VRK,
                        PRIJ_KVAR = (int)PRIJ_KVAR.Nije_poznato,
                        PrijavaKvaraDet = "",
                        Prijava_Opis = p.Napomena.TrimToLen(2000),
                        ZavrsniOpis = "",
                        IDRad = ctx.Rad.Where(x => x.IDPod == Cfg.Instance.IDPod).Select(x => x.ID).FirstOrDefault(),
                        Doc_Veza = ("Ponuda " + p.Broj.ToString() + "/" + p.Godina.ToString()).TrimToLen(100),
                        SysUser = Cfg.Instance.IDUsr,
                        SysTime = DateTime.Now
                    };
                    // The number is read through the same context inside the transaction, after
                    // InitBrojac prepared the series counter outside it.
                    rn.Broj = rnHlp.GetBrojacForUpdate(vs, ctx).Brojac;
                    // Exchange rates are calculated before the item loop because each item's
                    // PrimIzn multiplies by rn.TecValIzn.
                    rh.CalcTecajVal(rn, rn.DatDokumenta);
                    rh.CalcTecajSec(rn, rn.DatDokumenta);

                    foreach (RacDet d in p.RacDet.OrderBy(x => x.Rbr))
                    {
                        // The line amount is rounded to cents, with halves going away from zero: 3
                        // × 2.335 = 7.005 becomes 7.01. With TecValIzn 2, PrimIzn is 14.02 and is
                        // not rounded again.
                        decimal valIzn = Math.Round(d.KolRac * d.Cijena, 2, MidpointRounding.AwayFromZero);
                        rn.RadNalDet.Add(new RadNalDet
                        {
                            Rbr = d.Rbr,
                            DatServisa = DateTime.Now.Date,
                            IDRoba = d.IDRoba,
                            IDRobaAmb = d.IDRobaAmb,
                            IDRobaPak = d.IDRobaPak,
                            KolAmb = d.KolAmb,
                            KolPak = d.KolPak,
                            KolDoc = d.KolRac,
                            Cijena = d.Cijena,
                            ICIJ = d.ICIJ,
                            ValIzn = valIzn,
                            PrimIzn = valIzn * rn.TecValIzn,
                            TRO_SERVIS = (int)TRO_SERVIS.Na_teret_korisnika,
                            Napomena = d.Napomena,
                            SysUser = rn.SysUser,
                            SysTime = rn.SysTime
                        });
                    }
                    ctx.RadNal.Add(rn);
                    // The first save assigns rn.ID, which the offer needs before the second save
                    // links it. The rollback in the catch undoes both saves.
                    ctx.SaveChanges();

                    p.IDRadNal = rn.ID;
                    ctx.SaveChanges();
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    Util.MBoxErr("Ponuda nije pretvorena u radni nalog!\r\n" + ex.Message);
                }
            }
        }
    }
}
