/*
 * Builds an issued invoice from a work order. After checking the order, it copies the header and
 * only the items charged to the customer. It looks up the payment term, the cash flag and each
 * item's tax in the price list, then hands the invoice to PonudaToRacun for creation, issuing and
 * fiscalisation. The order is linked to the invoice and marked invoiced in the save that follows
 * issuing, so an order with IDRac set is refused next time.
 */
using System;
using System.Linq;
using FenneLia.Model;
using FenneLia.Helper;
using FenneLia.Enums;
using CALNELIA.Utility;

namespace FenneLia.Processors
{
    /// <summary>
    /// Radni nalog postaje račun: stavke na teret korisnika, porez iz cjenika, nalog dobiva status fakturiran
    /// </summary>
    class RadniNalogToRacun
    {
        public void MakeRacun(int idRadNal)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            RadNal rn = ctx.RadNal.Find(idRadNal);
            // Only orders of series 500 are accepted. Orders with Veza_VS 501 are refused with the
            // same message as a missing order.
            if (rn == null || rn.VS != 500 || rn.Veza_VS == 501)
            {
                Util.MBoxErr("Ne postoji radni nalog ID:" + idRadNal.ToString());
                return;
            }
            if (rn.IDRac != null)
            {
                Util.MBoxErr("Radni nalog ima račun! Akcija nije dozvoljena!");
                return;
            }
            // Items charged any other way are left out of the invoice; if none remain, nothing is
            // created.
            var stavke = rn.RadNalDet.Where(x => x.TRO_SERVIS == (int)TRO_SERVIS.Na_teret_korisnika).OrderBy(x => x.Rbr).ToList();
            if (stavke.Count == 0)
            {
                Util.MBoxErr("Radni nalog nema stavaka na teret korisnika!");
                return;
            }

            Partner par = ctx.Partner.Find(rn.IDPartner_RadniNalog);
            Cjenik cf = new Cjenik();
            // Partner-level lookup with no item. Rok and IKASA come from it and default to 0 when
            // the matching entry is not found.
            CjenikResult kat = cf.Find(ctx, DateTime.Now.Date, par.ID, null, rn.IDVal);
            // Example for Napomena: order 17 with an empty ZavrsniOpis gives "Radni nalog 17"; a
            // non-empty final description goes on a new line after it.
            Rac r = new Rac
            {
                IDPod = Cfg.Instance.IDPod,
                VS = (int)VSDoc.Racun,
                RACSTS = (int)RacunStatus.Racun,
                IDPartner_Racun = par.ID,
                IDPartner_Isporuka = rn.IDPartner_Isporuka,
                Rok = kat.FoundKat ? kat.Kat.Rok : 0,
                IKASA = kat.FoundKatPartner ? kat.KatPartner.IKASA : 0,
                IDKasa = null,
                IDDrz = par.IDDrz,
                IDVal = rn.IDVal,
                VRK = RacHelper.VRK,
                NP = rn.NP,
                RACISP = 0,
                VIFE = (int)VIFE.Nije,
                ITO = (int)ITO.Placen,
                NVR = (int)NVR.Nema,
                TIZ = (int)TIZ.OK_IzmjenaRacuna,
                Model = "",
                Poziv = "",
                Napomena = "Radni nalog " + rn.Broj.ToString() + (rn.ZavrsniOpis.Length > 0 ? "\r\n" + rn.ZavrsniOpis : ""),
                IDOrg = par.IDOrg,
                TIPPDV = (int)Cfg.Instance.TIPPDV,
                RACPOR = par.RACPOR,
                FisOIB_Op = Cfg.Instance.OIBUsr,
                FisOIB_Pod = Cfg.Instance.OIBPod,
                Doc_Nas = "",
                Doc_Vas = "",
                IDRadNal = rn.ID
            };
            foreach (RadNalDet d in stavke)
            {
                // Per-item tax lookup: the found condition's IDPorezDet is used, otherwise the
                // IDPorezDet option from the configuration cache, which must parse as an integer.
                CjenikResult c = cf.Find(ctx, DateTime.Now.Date, par.ID, d.IDRoba, rn.IDVal);
                r.RacDet.Add(new RacDet
                {
                    Rbr = d.Rbr,
                    DocDat = new DateTime(1900, 1, 1),
                    IDRoba = d.IDRoba,
                    TarBroj = "",
                    TarOznaka = "",
                    IDRobaAmb = d.IDRobaAmb,
                    IDRobaPak = d.IDRobaPak,
                    KolAmb = d.KolAmb,
                    KolPak = d.KolPak,
                    KolRac = d.KolDoc,
                    Cijena = d.Cijena,
                    ICIJ = d.ICIJ,
                    IDKatCij = -1,
                    IUCE = 1,
                    IDPorDet = c.FoundUvj ? c.Uvj.IDPorezDet : Convert.ToInt32(Cfg.Instance.Cache.GetOpc("IDPorezDet")),
                    Napomena = d.Napomena ?? ""
                });
            }
            PonudaToRacun.NoviRacun(r);

            try
            {
                // The link, the status change and the save run only if Izdaj returns. On an
                // exception the user sees the message and fiscalisation is skipped.
                PonudaToRacun.Izdaj(ctx, r);
                rn.IDRac = r.ID;
                rn.RNSTS = (int)RNSTS.Fakturiran;
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                Util.MBoxErr("Radni nalog nije pretvoren u račun!\r\n" + ex.Message);
                return;
            }
            // Runs after the order is saved as invoiced and outside the try, so an exception here
            // is not caught by this method.
            PonudaToRacun.Fiskaliziraj(ctx, r);
        }
    }
}
