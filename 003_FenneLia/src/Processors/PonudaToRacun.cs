/*
 * Turns a quote into an invoice and holds shared steps for new documents. MakeRacun checks the
 * quote, makes an untracked copy as an invoice linked back to it, resets it with NoviRacun, issues
 * it through Izdaj and marks the quote as converted. Only then does it attempt fiscalisation, so a
 * failed fiscalisation still leaves a saved invoice. PonudaKopiranje also uses NoviRacun, and the
 * Is_ helpers classify a document by its NP value.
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
    /// Ponuda postaje račun: zaglavlje i stavke ponude, novi fiskalni broj, veza ponuda - račun, fiskalizacija
    /// </summary>
    class PonudaToRacun
    {
        public void MakeRacun(int idPonuda)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Rac p = ctx.Rac.Find(idPonuda);
            // Find returns the tracked quote p, which is the entity later updated with the link.
            // The r below is a separate untracked copy.
            if (p == null || p.VS != (int)VSDoc.Ponuda)
            {
                Util.MBoxErr("Ne postoji ponuda ID:" + idPonuda.ToString());
                return;
            }
            // A set Veza_IDDoc means the quote already points to a document, so a second
            // conversion is refused.
            if (p.Veza_IDDoc != null)
            {
                Util.MBoxErr("Ponuda je već pretvorena u račun!");
                return;
            }

            // A second, untracked load including the items. First cannot fail here because Find
            // has just returned the row. Changing VS and adding r creates a new invoice row and
            // leaves the quote row as it was.
            Rac r = ctx.Rac.Include("RacDet").AsNoTracking().First(x => x.ID == idPonuda);
            r.VS = (int)VSDoc.Racun;
            r.RACSTS = (int)RacunStatus.Racun;
            r.Veza_VS = p.VS;
            r.Veza_IDDoc = p.ID;
            r.FisOIB_Op = Cfg.Instance.OIBUsr;
            r.FisOIB_Pod = Cfg.Instance.OIBPod;
            r.IDKasa = null;
            r.IDRadNal = null;
            // NoviRacun runs after the links are set and does not touch Veza_VS or Veza_IDDoc, so
            // the invoice keeps pointing to the quote.
            NoviRacun(r);

            Rac novi;
            try
            {
                // Izdaj commits the invoice in its own transaction. The quote update then goes
                // through a separate SaveChanges, so if that save throws, the invoice already
                // exists while the quote is still unconverted.
                novi = Izdaj(ctx, r);
                p.Veza_VS = novi.VS;
                p.Veza_IDDoc = novi.ID;
                p.RACSTS = (int)RacunStatus.PonudaPretvorenaURacun;
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                Util.MBoxErr("Ponuda nije pretvorena u račun!\r\n" + ex.Message);
                return;
            }
            // Runs only after both saves succeed. Fiskaliziraj reports its own errors and does not
            // rethrow them.
            Fiskaliziraj(ctx, novi);
        }

        /// <summary>
        /// Nova zaglavlja računa: datumi od danas, rok iz izvornog dokumenta, bez fiskalnih podataka
        /// </summary>
        internal static void NoviRacun(Rac r)
        {
            // Delivery and due dates use danas, while DatIzrade keeps the current time. A Rok of
            // 15 puts DatDospijeca 15 days after danas; a Rok of 0 makes it danas.
            DateTime danas = Util.NullifyDate(DateTime.Now);
            r.DatIzrade = DateTime.Now;
            r.Godina = r.DatIzrade.Year;
            r.DatIsporuke = danas;
            r.DatDospijeca = danas.AddDays(r.Rok);
            r.IDOKST = (int)StvStatus.Otvoreno;
            r.PLASTS = (int)PLASTS.NijePlacen;
            r.IDStv = null;
            r.IDPdv = null;
            r.IDKpiDet = null;
            r.Skl_VS = null;
            r.Skl_ID = null;
            // Fiscal results are emptied and FisDatLast set to a fixed early date, so the new
            // document carries none of its source's fiscal data.
            r.FisJIR = "";
            r.FisZKod = "";
            r.FisErr = "";
            r.FisCnt = 0;
            r.FisDatLast = new DateTime(1900, 1, 1);
            r.SysUser = Cfg.Instance.IDUsr;
            r.SysTime = DateTime.Now;
            // Every item takes the header's user and time.
            foreach (RacDet d in r.RacDet)
            {
                d.SysUser = r.SysUser;
                d.SysTime = r.SysTime;
            }
        }

        /// <summary>
        /// Račun dobiva prostor i naplatni uređaj poduzeća (zadani idBlagajna ili prvi), fiskalni broj, iznose i poziv na broj, i sprema se
        /// </summary>
        internal static Rac Izdaj(FenneLiaEntities ctx, Rac r, int idBlagajna = 0)
        {
            // With idBlagajna 0 the device filter is off, and the current company's first device
            // by IDPProstor, then ID, is taken. With a given ID only that device qualifies; if it
            // belongs to another company nothing is found and the exception below follows.
            Blagajna b = ctx.Blagajna.Where(x => x.IDPod == Cfg.Instance.IDPod && (idBlagajna == 0 || x.ID == idBlagajna))
                .OrderBy(x => x.IDPProstor).ThenBy(x => x.ID).FirstOrDefault();
            if (b == null)
                throw new Exception("Potrebno je definirati poslovni prostor i naplatne uređaje.");

            RacHelper rh = new RacHelper(null, null, ctx, null);
            // These steps run before the transaction, and FISTS is computed from r after RecalcRac
            // and AddCurrencyTotals have updated it.
            rh.FiskalInit(ctx, r, b.IDPProstor, b.ID);
            rh.RecalcRac(r);
            rh.AddCurrencyTotals(r, r.DatIzrade);
            r.FISTS = (int)rh.GetNewFisStatus(r);
            // The fiscal number save, the insert and the payment reference update share one
            // transaction. If anything throws before Commit, disposing the transaction rolls all
            // of them back.
            using (var tran = ctx.Database.BeginTransaction())
            {
                rh.FiskSave(ctx, r, r.Broj);
                ctx.Rac.Add(r);
                ctx.SaveChanges();
                // Runs between the two saves, so whatever it changes on the inserted r is written
                // by the second SaveChanges within the same transaction.
                rh.CalcModPoziv(r);
                ctx.SaveChanges();
                tran.Commit();
            }
            return r;
        }

        internal static void Fiskaliziraj(FenneLiaEntities ctx, Rac r)
        {
            try
            {
                Forms.EditRac.Fiskaliziraj(ctx, r, FisDostava.Redovna);
            }
            catch (Exception ex)
            {
                Util.MBoxErr("Račun " + RacHelper.FisBr(r) + " nije fiskaliziran!\r\n" + ex.Message);
            }
        }

        public static bool Is_NP_Gotovina_Cek(Rac r)
        {
            return r.NP == (int)NacinPlacanja.Gotovina || r.NP == (int)NacinPlacanja.Cek;
        }

        public static bool Is_NP_Kartica(Rac r)
        {
            return r.NP == (int)NacinPlacanja.Kartice;
        }

        /// <summary>
        /// Gotovinski račun u smislu fiskalizacije: novčanice, kartice, čekovi i ostalo (ne transakcijski račun)
        /// </summary>
        public static bool Is_Gotovinski(Rac r)
        {
            // True for Gotovina, Cek, Kartice and Ostalo; any other NP value gives false.
            return Is_NP_Gotovina_Cek(r) || Is_NP_Kartica(r) || r.NP == (int)NacinPlacanja.Ostalo;
        }
    }
}
