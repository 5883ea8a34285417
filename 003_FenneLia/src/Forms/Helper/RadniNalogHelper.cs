/*
 * Assigns sequential work-order numbers from per-company, per-document-type, per-year counter rows
 * and reverses a work order by creating a negated copy. InitBrojac must create the counter row
 * before GetBrojacNext or GetBrojacForUpdate read it, because both dereference the looked-up row
 * without a null check. GetBrojacForUpdate changes the counter only in the caller's context, so
 * the caller decides when it is saved. Storno works alone in its own context and transaction.
 */
using FenneLia.Model;
using System;
using System.Linq;
using CALNELIA.Utility;

namespace FenneLia.Forms.Helper
{
    class RadniNalogHelper
    {
        /// <summary>
        /// Fixed once in the constructor, so every counter lookup by this instance uses the year at
        /// creation time.
        /// </summary>
        int godina;

        public KatPartner FoundKatPartner;
        public Uvj FoundUvj;

        public RadniNalogHelper()
        {
            godina = DateTime.Now.Year;
        }

        /// <summary>
        /// Creates the counter row at zero only when none exists yet for this company, type and
        /// year, and saves it at once.
        /// </summary>
        public void InitBrojac(int vs)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            
            Brojaci b = ctx.Brojaci.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs &&
                                             x.Godina == godina).FirstOrDefault();
            if (b == null)
            {
                ctx.Brojaci.Add(new Brojaci { VS = vs, Brojac = 0, Godina = godina, IDPod = Cfg.Instance.IDPod });
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Previews the next number without changing or tracking the counter.
        /// </summary>
        public int GetBrojacNext(int vs, FenneLiaEntities ctx)
        {
            Brojaci brojac = ctx.Brojaci.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && 
                                                    x.Godina == godina).FirstOrDefault();
            return brojac.Brojac + 1;
        }

        /// <summary>
        /// Increments the counter in the caller's context and skips any number already used by an
        /// existing work order of the same company and type. For example, with the counter at 7 and
        /// numbers 8 and 9 taken, it returns the counter at 10.
        /// </summary>
        public Brojaci GetBrojacForUpdate(int vs, FenneLiaEntities ctx)
        {
            Brojaci brojac = ctx.Brojaci.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs &&
                                                    x.Godina == godina).FirstOrDefault();
            ctx.Entry<Brojaci>(brojac).State = System.Data.Entity.EntityState.Modified;

            brojac.Brojac++;

            RadNal rn = ctx.RadNal.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Broj == brojac.Brojac).FirstOrDefault();
            while (rn != null)
            {
                brojac.Brojac++;
                rn = ctx.RadNal.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Broj == brojac.Brojac).FirstOrDefault();
            }

            return brojac;
        }

        public bool Storno(int id, ref int newId)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // The tracked original receives the back-link; the untracked copy below, with its
            // detail lines, is inserted as a new document.
            RadNal old = ctx.RadNal.Find(id);

            RadNal dok = ctx.RadNal.Include("RadNalDet").AsNoTracking().Where(x => x.ID == id).FirstOrDefault();

            if (old == null)
            {
                Util.MBoxErr("Ne postoji dokument ID:" + id.ToString());
                return false;
            }

            // A link to type 501 marks the document as already reversed.
            if (old.Veza_IDDoc != null && old.Veza_VS == 501)
            {
                Util.MBoxErr("Dokument je već storniran!");
                return false;
            }

            System.Data.Entity.DbContextTransaction transaction = ctx.Database.BeginTransaction();
            try
            {
                // The reversal's type is the original type plus one.
                dok.VS = dok.VS + 1;
                dok.SysUser = Cfg.Instance.IDUsr;
                dok.SysTime = DateTime.Now;
                NegateDok(dok);
                ctx.RadNal.Add(dok);
                dok.Veza_IDDoc = old.ID;
                dok.Veza_VS = old.VS;
                dok.IDRac = null;
                dok.RNSTS = 100;
                // The first save assigns the new document's ID, which the original's back-link
                // needs.
                ctx.SaveChanges();

               
                old.Veza_IDDoc = dok.ID;
                old.Veza_VS = dok.VS;
                ctx.SaveChanges();
                transaction.Commit();

                newId = dok.ID;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                Util.MBoxErr(ex.Message);
                return false;
            }
            Cfg.Instance.DirtyScreen(typeof(Data.SrcRadNal));
            return true;
        }

        /// <summary>
        /// Flips the sign of every quantity and amount on the detail lines so the copy offsets the
        /// original.
        /// </summary>
        private void NegateDok(RadNal dok)
        {
            foreach (RadNalDet det in dok.RadNalDet.ToList())
            {
                det.KolDoc *= -1;
                det.KolAmb *= -1;
                det.KolPak *= -1;
                det.PrimIzn *= -1;
                det.ValIzn *= -1;
            }
        }


    }
}
