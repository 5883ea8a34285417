/*
 * Builds one-line text summaries of a partner's most recent records: the latest Rac, the latest
 * RacUlazni and the latest Stv of a chosen VSDoc kind. Each method opens its own context and runs
 * one query. It returns the amount with two decimals and the date, or a fixed text when nothing is
 * found.
 */
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Linq;

namespace FenneLia.Helper
{
    class SlikaPartnera
    {
        /// <summary>
        /// Day.month.year, used for every date shown.
        /// </summary>
        private const String FMT = "dd.MM.yyyy";

        public SlikaPartnera()
        {
        }

        //Zadnji IFA
        public String LastRac(int idPartner)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // The most recent record is picked by DatIsporuke. N2 grouping and decimal separators
            // follow the current culture.
            Rac r = ctx.Rac.Where(X => X.IDPartner_Racun == idPartner).OrderByDescending(x => x.DatIsporuke).FirstOrDefault<Rac>();
            if (r == null)
            {
                return "Nema IFA";
            }
            else
            {
                return String.Format("{0:N2} od {1}", r.PrimRac, r.DatIsporuke.ToString(FMT));
            }

        }

        //Zadnji UFA
        public String Last_RacunUlazni(int idPartner)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            RacUlazni r = ctx.RacUlazni.Where(X => X.IDPartner == idPartner).OrderByDescending(x => x.DatIsporuke).FirstOrDefault<RacUlazni>();
            if (r == null)
            {
                return "Nema UFA";
            }
            else
            {
                return String.Format("{0:N2} od {1}", r.PrimRac, r.DatIsporuke.ToString(FMT));
            }

        }

        //Zadnji specifikacija (uplata/isplata)
        public String Last_SKUplIspl(int idPartner, VSDoc vs)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // The enum is compared with the VS column as its integer value.
            Stv s = ctx.Stv.Where(X => X.IDPartner == idPartner && X.VS == (int) vs).OrderByDescending(x => x.DatObveze).FirstOrDefault<Stv>();
            if(s == null)
            {
                // Formatting the enum prints its member name, or its number if the value is
                // undefined.
                return String.Format("Nema {0}", vs);
            }
            else
            {
                return String.Format("{0:N2} od {1}", s.IznPrim, s.DatObveze.ToString(FMT));
            }
        }
    }
}
