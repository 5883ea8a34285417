/*
 * Finds the price for a partner, goods and date. It first takes the partner's special price list
 * that is valid on the date, and otherwise the base price list for the document currency (the one
 * with UVJPOR 1). In the chosen list it takes the latest condition dated on or before the date. If
 * that list has no condition for the goods, it looks in the base list. Each object found is stored
 * in CjenikResult with its own found flag.
 */
using System;
using System.Linq;
using FenneLia.Model;

namespace FenneLia.Helper
{
    /// <summary>
    /// Rezultat traženja cijene: cjenik, posebni cjenik partnera i uvjet (cijena, rabat, porez) robe
    /// </summary>
    class CjenikResult
    {
        public bool FoundKat;
        public bool FoundKatPartner;
        public bool FoundUvj;
        public Kat Kat;
        public KatPartner KatPartner;
        public Uvj Uvj;
    }

    /// <summary>
    /// Traženje cijene: prvo posebni cjenik partnera, zatim osnovni cjenik u valuti dokumenta
    /// </summary>
    class Cjenik
    {
        public CjenikResult Find(FenneLiaEntities ctx, DateTime dat, int idPartner, int? idRoba, int idVal)
        {
            CjenikResult r = new CjenikResult();
            int idPod = Cfg.Instance.IDPod;

            // When several partner lists are valid on dat, the one with the latest VrijediOd wins.
            r.KatPartner = ctx.KatPartner
                .Where(x => x.IDPod == idPod && x.IDPartner == idPartner && x.VrijediOd <= dat && x.VrijediDo >= dat)
                .OrderByDescending(x => x.VrijediOd)
                .FirstOrDefault();
            r.FoundKatPartner = r.KatPartner != null;

            Kat osnovni = ctx.Kat.FirstOrDefault(x => x.IDPod == idPod && x.IDVal == idVal && x.UVJPOR == 1);
            // If IDKatCij points to a missing row, Kat is null and FoundKat is false. The fallback
            // below still searches osnovni, because osnovni differs from a null Kat.
            r.Kat = r.FoundKatPartner ? ctx.Kat.Find(r.KatPartner.IDKatCij) : osnovni;
            r.FoundKat = r.Kat != null;

            if (idRoba != null)
            {
                if (r.FoundKat)
                    r.Uvj = FindUvj(ctx, r.Kat.ID, idRoba.Value, dat);

                //roba nije u cjeniku partnera: cijena iz osnovnog cjenika
                if (r.Uvj == null && osnovni != null && osnovni != r.Kat)
                    r.Uvj = FindUvj(ctx, osnovni.ID, idRoba.Value, dat);
            }
            r.FoundUvj = r.Uvj != null;
            return r;
        }

        /// <summary>
        /// A condition dated after dat is ignored until its date, so the newest row that has
        /// already started applies.
        /// </summary>
        Uvj FindUvj(FenneLiaEntities ctx, int idKat, int idRoba, DateTime dat)
        {
            return ctx.Uvj
                .Where(x => x.IDKat == idKat && x.IDRoba == idRoba && x.Datum <= dat)
                .OrderByDescending(x => x.Datum)
                .FirstOrDefault();
        }
    }
}
