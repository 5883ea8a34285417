/*
 * Builds server-mode grid sources over the goods (Roba) of the company set in Cfg, limited to the
 * inclusive VKL range VKLFrom to VKLTo. For the find variant they are further limited to its
 * allowed VKL list. Both sources join the VKL and JM descriptions from Ozv and left-join the class
 * from Klas, and the second source also adds the latest basic-catalog price in the primary
 * currency. The queries are only composed here and run on the server when the grid asks for data.
 */
using System.Linq;
using DevExpress.Data.Linq;
using FenneLia.Model;

namespace FenneLia.Data
{
    internal partial class SrcRoba
    {
        /// <summary>
        /// Roba poduzeća u rasponu vrsta (VKLFrom - VKLTo); kod traženja (SrcRobaFind) samo dozvoljene vrste
        /// </summary>
        IQueryable<Roba> RobaPoduzeca()
        {
            var roba = ctx.Roba.Where(r => r.IDPod == Cfg.Instance.IDPod && r.VKL >= VKLFrom && r.VKL <= VKLTo);

            var find = this as SrcRobaFind;
            // The type check limits this step to SrcRobaFind instances. An empty AllowedVKL list
            // adds no filter, so only the range applies.
            if (find != null && find.AllowedVKL.Count > 0)
            {
                roba = roba.Where(r => find.AllowedVKL.Contains(r.VKL));
            }
            return roba;
        }

        LinqServerModeSource Roba_Bez_ZadnjeCijene()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The inner joins on Ozv drop goods whose VKL or JM has no description row with OZN
            // "VKL" or "JM". The Klas join is an outer join, so goods without a class still appear
            // with a null KlasNaziv and a null SortOrder, which the int? cast allows.
            ls.QueryableSource = from r in RobaPoduzeca()
                                 join v in ctx.Ozv on new { Ozn = "VKL", Vri = r.VKL } equals new { Ozn = v.OZN, Vri = v.Vri }
                                 join j in ctx.Ozv on new { Ozn = "JM", Vri = r.JM } equals new { Ozn = j.OZN, Vri = j.Vri }
                                 join k in ctx.Klas on r.IDKlas equals k.ID into kl
                                 from k in kl.DefaultIfEmpty()
                                 select new
                                 {
                                     r.ID,
                                     r.VKL,
                                     VKLN = v.Naziv,
                                     r.IDENT,
                                     r.Naziv,
                                     JM = j.Naziv,
                                     r.IAKT,
                                     KlasNaziv = k.Naziv,
                                     SortOrder = (int?)k.SortOrder
                                 };
            return ls;
        }

        /// <summary>
        /// Zadnja cijena je cijena s najkasnijim datumom u osnovnom katalogu primarne valute
        /// </summary>
        LinqServerModeSource Roba_Sa_ZadnjomCijenom()
        {
            int idVal = Cfg.Instance.PrimValID;
            int uvjPor = (int)Enums.UVJPOR.OsnovniKatalog;

            LinqServerModeSource ls = new LinqServerModeSource();
            // For each article, u is the condition with the newest Datum among those whose catalog
            // is the basic catalog, in the primary currency and of the same company. When there is
            // no such condition, u is null, and the nullable casts make Cijena and Datum come back
            // as null.
            ls.QueryableSource = from r in RobaPoduzeca()
                                 join v in ctx.Ozv on new { Ozn = "VKL", Vri = r.VKL } equals new { Ozn = v.OZN, Vri = v.Vri }
                                 join j in ctx.Ozv on new { Ozn = "JM", Vri = r.JM } equals new { Ozn = j.OZN, Vri = j.Vri }
                                 join k in ctx.Klas on r.IDKlas equals k.ID into kl
                                 from k in kl.DefaultIfEmpty()
                                 let u = r.Uvj.Where(x => x.Kat.UVJPOR == uvjPor && x.Kat.IDVal == idVal && x.Kat.IDPod == r.IDPod)
                                              .OrderByDescending(x => x.Datum).FirstOrDefault()
                                 select new
                                 {
                                     r.ID,
                                     r.VKL,
                                     VKLN = v.Naziv,
                                     r.IDENT,
                                     r.Naziv,
                                     JM = j.Naziv,
                                     r.IAKT,
                                     KlasNaziv = k.Naziv,
                                     SortOrder = (int?)k.SortOrder,
                                     Cijena = (decimal?)u.Cijena,
                                     Datum = (System.DateTime?)u.Datum
                                 };
            return ls;
        }
    }
}
