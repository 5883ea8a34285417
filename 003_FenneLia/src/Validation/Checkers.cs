/*
 * Static lookups that turn an entered code into a ModelResultExt. Partner and Ozn query a new
 * FenneLia entity context for exactly one matching row and return its key and name, while No_Check
 * echoes the value back as both.
 */
using CALNELIA.Utility;
using CALNELIA.Validation;
using System;
using System.Linq;

namespace FenneLia.Validation
{
    class Checkers
    {

        public static ModelResultExt Partner(string siff)
        {
            var pis = new FenneLia.Model.FenneLiaEntities();
            var pp = pis.Partner.Where(c=>c.SIFF == siff);
            // Zero matches and duplicate matches both fall to the error branch; Count() and each
            // Single() call run their own query against the context.
            if(pp.Count() == 1)
            {
                return new ModelResultExt(true, pp.Single().SIFF.ToString(), pp.Single().NazivKratki);
            }else
                return new ModelResultExt("Nema partnera sa šifrom " + siff + "!");
        }

        public static ModelResultExt Ozn(string ozn, string val)
        {
            if (!Util.IsInt(val).IsValid)
            {
                return new ModelResultExt("Morate unijeti broj!");
            }

            var pis = new FenneLia.Model.FenneLiaEntities();
            var xval = Convert.ToInt32(val);
            // Rows must match both the ozn group and the parsed number, so the same number can
            // exist under different groups.
            var res = pis.Ozv.Where(c => c.OZN == ozn && c.Vri == xval);

            if (res.Count()==1)
            {
                return new ModelResultExt(true, res.Single().Vri.ToString(), res.Single().Naziv);
            }
            return new ModelResultExt("Šifra " + val + " ne postoji!");
        }

        public static ModelResultExt No_Check(string val)
        {
            return new ModelResultExt(true, val, val);
        }
    }
}
