/*
 * Builds an intake calculation (Kalk) from a received invoice in one transaction. It loads the
 * invoice and refuses one that is missing or already linked. It takes the next document number,
 * turns the invoice lines into DTOs with margin and wholesale (VP) prices, copies them into
 * KalkDet rows, and writes each VP price as the store's accounting price. It then saves and links
 * the invoice back to the new Kalk. Invoice lines are read through the long-lived ctxRead, while
 * all writes go through a per-call context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;
using CALNELIA.Utility;

namespace FenneLia.Helper
{
    /// <summary>
    /// Kalkulacija ulaza: stavke iz ulaznog računa, marža, VP cijena i upis obračunske cijene skladišta
    /// </summary>
    class KalkHelper
    {
        /// <summary>
        /// Read-only context that lives as long as this helper and is used only by
        /// CopyFromRacUlazniDetails. Entities it has already loaded stay tracked, so Find returns
        /// them without reading the database again.
        /// </summary>
        FenneLiaEntities ctxRead = new FenneLiaEntities();

        /// <summary>
        /// Nova kalkulacija sa stavkama ulaznog računa; vraća ID kalkulacije ili "" ako je nije moguće napraviti
        /// </summary>
        public string CopyFromRacUlazniHead(int idRacUlazni)
        {
            var ctx = new FenneLiaEntities();
            RacUlazni r = ctx.RacUlazni.Find(idRacUlazni);
            if (r == null)
            {
                Util.MBoxErr($"Nema ulaznog računa s ID={idRacUlazni}!");
                return "";
            }
            // An invoice that already has a calculation returns "" without a message, so this path
            // makes at most one calculation per invoice.
            if (r.Veza_IDKalk != null)
                return "";

            // Both SaveChanges calls run inside the transaction, so the Kalk and the invoice link
            // are committed together. If an exception leaves the using block without Commit, the
            // transaction is rolled back.
            using (var tran = ctx.Database.BeginTransaction())
            {
                int vs = (int)VSDoc.KalkulacijaUlaza;
                var sklHlp = new SKLHelper(ctx);
                sklHlp.InitBrojac(vs);
                var brojac = sklHlp.GetBrojac(vs, ctx);

                var kalk = new Kalk();
                ctx.Kalk.Add(kalk);
                kalk.IDPod = Cfg.Instance.IDPod;
                kalk.VS = vs;
                // The counter value read just above becomes the document number as text.
                kalk.Broj = brojac.Brojac.ToString();
                kalk.IDRacUlazni = r.ID;
                kalk.IDPartner = r.IDPartner;
                kalk.DatIsporuke = r.DatIsporuke;
                kalk.DatIzrade = DateTime.Now.Date;
                kalk.Napomena = r.Napomena ?? "";
                kalk.SysUser = Cfg.Instance.IDUsr;
                kalk.SysTime = DateTime.Now;

                // CopyFromRacUlazniDetails reads the lines by kalk.IDRacUlazni, so the assignment
                // above must come first. The invoice currency is passed so prices can be converted
                // to the primary currency.
                foreach (var dto in CopyFromRacUlazniDetails(kalk, r.IDVal))
                {
                    var det = new KalkDet();
                    kalk.KalkDet.Add(det);
                    Copy_From_KalkDto_To_KalkDet(dto, det);
                    // Must run after the copy, because UpisiCijenu reads det.VPCijena and
                    // kalk.DatIsporuke.
                    UpisiCijenu(kalk, det, ctx);
                }
                // kalk.ID is read only after this save, which gives the new row its key; the
                // second save then stores the link on the invoice.
                ctx.SaveChanges();

                r.Veza_IDKalk = kalk.ID;
                ctx.SaveChanges();
                tran.Commit();
                return kalk.ID.ToString();
            }
        }

        /// <summary>
        /// Stavke kalkulacije iz stavaka ulaznog računa kalkulacije (cijene u primarnoj valuti, marža iz opcije NB_MarzaPosto)
        /// </summary>
        public IEnumerable<KalkDetDTO> CopyFromRacUlazniDetails(Kalk rec, int idVal)
        {
            RacUlazni r = ctxRead.RacUlazni.Find(rec.IDRacUlazni);
            // The rate is 1 for the primary currency, otherwise the invoice's TecValIzn. For
            // example, Cijena 10 at rate 7.5 gives PrimCijena 75.0000.
            decimal tec = idVal == Cfg.Instance.PrimValID ? 1 : r.TecValIzn;
            // A missing or unparsable option leaves marzaStopa at 0, so the VP price then equals
            // the purchase cost.
            decimal.TryParse(Cfg.Instance.Cache.GetPod("NB_MarzaPosto"), out decimal marzaStopa);

            // Inner join: an invoice line whose IDRoba has no Roba row is left out of the
            // calculation.
            var lines = (from d in ctxRead.RacUlazniDet
                         join rb in ctxRead.Roba on d.IDRoba equals rb.ID
                         where d.IDRacUlazni == rec.IDRacUlazni
                         orderby d.Rbr
                         select new { d, rb.IDENT, rb.Naziv, rb.JM }).ToList();

            var list = new List<KalkDetDTO>();
            foreach (var x in lines)
            {
                // NetoCijena is the net base per unit, rounded to 4 places, or 0 when Kol is 0.
                // For example, PrimOsn 100, PrimRab 10 and Kol 3 give 30.0000. Trosak starts at 0.
                var dto = new KalkDetDTO
                {
                    Rbr = x.d.Rbr,
                    IDRoba = x.d.IDRoba,
                    IDENT = x.IDENT,
                    NazivRobe = x.Naziv,
                    Jm = Cfg.Instance.Cache.GetOzn("JM", x.JM),
                    Kol = x.d.Kol,
                    PrimCijena = decimal.Round(x.d.Cijena * tec, 4, MidpointRounding.AwayFromZero),
                    IDPorez = x.d.IDPorezDet,
                    Stopa = x.d.Stopa,
                    PrimOsn = x.d.PrimOsn,
                    PrimPor = x.d.PrimPor,
                    PrimRab = x.d.PrimRab,
                    PrimRac = x.d.PrimRac,
                    NetoCijena = x.d.Kol == 0 ? 0 : decimal.Round((x.d.PrimOsn - x.d.PrimRab) / x.d.Kol, 4, MidpointRounding.AwayFromZero),
                    Trosak = 0,
                    MarzaStopa = marzaStopa,
                    Napomena = x.d.Napomena ?? ""
                };
                // Derives the margin amount and all VP fields from the option rate before the line
                // is returned.
                RecalcFrom_MarzaStopa(dto);
                list.Add(dto);
            }
            // The result is a filled list, so the query runs once and later enumeration does not
            // hit ctxRead again.
            return list;
        }

        /// <summary>
        /// Copies the stored fields and stamps the user and time. IDENT, NazivRobe and Jm stay only
        /// on the DTO; a null Napomena becomes "".
        /// </summary>
        public void Copy_From_KalkDto_To_KalkDet(KalkDetDTO dto, KalkDet det)
        {
            det.Rbr = dto.Rbr;
            det.IDRoba = dto.IDRoba;
            det.Kol = dto.Kol;
            det.PrimCijena = dto.PrimCijena;
            det.IDPorez = dto.IDPorez;
            det.Stopa = dto.Stopa;
            det.PrimRac = dto.PrimRac;
            det.PrimOsn = dto.PrimOsn;
            det.PrimPor = dto.PrimPor;
            det.PrimRab = dto.PrimRab;
            det.Napomena = dto.Napomena ?? "";
            det.NetoCijena = dto.NetoCijena;
            det.Trosak = dto.Trosak;
            det.Marza = dto.Marza;
            det.MarzaStopa = dto.MarzaStopa;
            det.VPCijena = dto.VPCijena;
            det.VPNeto = dto.VPNeto;
            det.VPStopa = dto.VPStopa;
            det.VPRac = dto.VPRac;
            det.SysUser = Cfg.Instance.IDUsr;
            det.SysTime = DateTime.Now;
        }

        /// <summary>
        /// Upisana marža (iznos po jedinici) daje stopu marže na nabavnu cijenu (neto cijena + trošak)
        /// </summary>
        public void RecalcFrom_Marza(KalkDetDTO d)
        {
            decimal nab = d.NetoCijena + d.Trosak;
            // The rate is the margin divided by the cost (net plus expense). For example, Neto 80
            // + Trosak 20 = 100 and Marza 25 give 25.0000. A zero cost gives 0 instead of dividing
            // by zero.
            d.MarzaStopa = nab == 0 ? 0 : decimal.Round(d.Marza / nab * 100, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Iz stope marže: marža, VP cijena (nabavna + marža), VP neto (VP cijena * količina), porez i VP ukupno
        /// </summary>
        public void RecalcFrom_MarzaStopa(KalkDetDTO d)
        {
            // Trace: cost 100 and rate 25 give Marza 25.00 and VPCijena 125.00; Kol 3 gives VPNeto
            // 375.00; tax Stopa 25 gives VPRac 375 + 93.75 = 468.75. Marza is rounded to 2 places
            // while the rate keeps 4, so feeding the result back through RecalcFrom_Marza can give
            // a slightly different rate.
            decimal nab = d.NetoCijena + d.Trosak;
            d.Marza = decimal.Round(nab * d.MarzaStopa / 100, 2, MidpointRounding.AwayFromZero);
            d.VPCijena = decimal.Round(nab + d.Marza, 2, MidpointRounding.AwayFromZero);
            d.VPNeto = decimal.Round(d.VPCijena * d.Kol, 2, MidpointRounding.AwayFromZero);
            d.VPStopa = d.Stopa;
            d.VPRac = d.VPNeto + decimal.Round(d.VPNeto * d.VPStopa / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// VP cijena kalkulacije postaje obračunska cijena robe u skladištu od datuma isporuke
        /// </summary>
        public void UpisiCijenu(Kalk kalk, KalkDet det, FenneLiaEntities ctx)
        {
            DateTime dat = kalk.DatIsporuke.Date;
            int vrc = (int)SKL_VRC.ObracunskaCijena;
            // Local is searched first, so several unsaved lines with the same goods and date share
            // one SklCij row instead of adding duplicates; the last such line sets the price.
            var cij = ctx.SklCij.Local.FirstOrDefault(x => x.IDRoba == det.IDRoba && x.SKL_VRC == vrc && x.DatCijene == dat)
                ?? ctx.SklCij.Where(x => x.IDRoba == det.IDRoba && x.SKL_VRC == vrc && x.DatCijene == dat).FirstOrDefault();
            if (cij == null)
            {
                cij = new SklCij { IDRoba = det.IDRoba, SKL_VRC = vrc, DatCijene = dat };
                ctx.SklCij.Add(cij);
            }
            var r = ctx.RacUlazni.Find(kalk.IDRacUlazni);
            // A missing invoice or a TecSecIzn of 0 uses 1, which avoids dividing by zero. For
            // example, VPCijena 125 at 7.5 gives SecCij 16.6667.
            decimal tecSec = r == null || r.TecSecIzn == 0 ? 1 : r.TecSecIzn;

            cij.PrimCij = det.VPCijena;
            cij.SecCij = decimal.Round(det.VPCijena / tecSec, 4, MidpointRounding.AwayFromZero);
            cij.SysUser = Cfg.Instance.IDUsr;
            cij.SysTime = DateTime.Now;
        }
    }
}
