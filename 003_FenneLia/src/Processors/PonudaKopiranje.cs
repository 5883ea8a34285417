/*
 * Copies an existing quote into a new quote. The quote and its items are loaded untracked, reset
 * by PonudaToRacun.NoviRacun, given a fresh quote number for the current year, and saved as new
 * rows. It returns the new ID, or int.MinValue when no quote matches or any step throws; in that
 * case the error message is shown.
 */
using System;
using System.Data.Entity;
using System.Linq;
using FenneLia.Model;
using FenneLia.Helper;
using FenneLia.Enums;
using CALNELIA.Utility;

namespace FenneLia.Processors
{
    /// <summary>
    /// Kopija ponude: nova ponuda s novim brojem i današnjim datumom, iste stavke
    /// </summary>
    class PonudaKopiranje
    {
        /// <returns>ID nove ponude, int.MinValue ako ponuda nije kopirana</returns>
        public int MakePonuda(int idPonuda)
        {
            try
            {
                FenneLiaEntities ctx = new FenneLiaEntities();
                // The entities are loaded untracked, so ctx.Rac.Add below inserts the quote and
                // its items as new rows rather than updating the source. The VS filter makes an ID
                // that is not a quote return int.MinValue.
                Rac p = ctx.Rac.Include("RacDet").AsNoTracking().FirstOrDefault(x => x.ID == idPonuda && x.VS == (int)VSDoc.Ponuda);
                if (p == null)
                    return int.MinValue;

                RacHelper rh = new RacHelper(null, null, ctx, null);
                PonudaToRacun.NoviRacun(p);
                p.RACSTS = (int)RacunStatus.Racun;
                // Links to other documents and to a work order are cleared, so the copy points
                // nowhere.
                p.Veza_VS = null;
                p.Veza_IDDoc = null;
                p.IDRadNal = null;
                // The number comes from the quote counter for DateTime.Now.Year, the same year
                // NoviRacun has just put into Godina from DatIzrade.
                p.Broj = rh.GetCounterNum(ctx, (int)VSDoc.Ponuda, DateTime.Now.Year, BrojacFetchType.Save);
                rh.AddCurrencyTotals(p, p.DatIzrade);
                ctx.Rac.Add(p);
                ctx.SaveChanges();
                return p.ID;
            }
            catch (Exception ex)
            {
                Util.MBoxErr(ex.Message);
                return int.MinValue;
            }
        }
    }
}
