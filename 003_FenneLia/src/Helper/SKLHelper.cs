/*
 * Manages the warehouse module's data: document counters, the default storage position, and stock
 * states, each an inventory row (SklInv) with per-item stock rows (SklZal). It also handles stock
 * recalculation when document lines change, packaging stock, reversal of reported documents, and
 * which goods kinds each warehouse type may hold. Opening a state either creates an opening state
 * or carries the latest state's closing quantities and values forward as the new current state.
 * Document lines are applied to stock through RecalcZal, UpdateZal and CalcZal, which keep
 * quantity, both value columns and unit prices in step. Most methods share the injected context
 * and cache the default position and the goods-kind list per helper instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using FenneLia.Model;
using FenneLia.Enums;
using FenneLia.Forms;
using CALNELIA.Utility;

namespace FenneLia.Helper
{
    /// <summary>
    /// Stores all needed methods for SKL module, recalcs and cijena
    /// </summary>
    class SKLHelper
    {
        /// <summary>
        /// Counters are looked up and created with this fixed year value, so one counter per
        /// company and document type serves every year.
        /// </summary>
        private const int BROJC_GODINA = 0; // za sklad. vodimo odvojeno

        /// <summary>
        /// Position code that marks the default storage position; GetDefPozID and FillInitialPos
        /// look it up and create it by this value.
        /// </summary>
        public static string InitialPos = " ";

        public enum TipOtvaranja { Pocetno, Tekuca }
        
        #region Varijable
        /// <summary>
        /// Shared context used by most methods; InitBrojac and Storno open their own contexts
        /// instead.
        /// </summary>
        FenneLiaEntities ctx;
        /// <summary>
        /// Cache of every goods kind; filled on first use by GetAllowedVKL and kept for the life of
        /// this helper.
        /// </summary>
        List<int> allVkl = new List<int>();
        /// <summary>
        /// Cached default position, filled by GetDefPozID or FillInitialPos so later calls skip the
        /// query.
        /// </summary>
        SklPoz defSklPoz;

        public SKLHelper(FenneLiaEntities ctx)
        {
            this.ctx = ctx;
        }

        #endregion

        #region Poslovne operacije: InitBrojac, GetBrojac, GetDefPozID ...

        /// <summary>
        /// Creates a zeroed counter for the current company and document type if none exists yet,
        /// so GetBrojac always finds a row to increment.
        /// </summary>
        public void InitBrojac(int vs)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            if (ctx.Brojaci.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Godina == BROJC_GODINA).FirstOrDefault() == null)
            {
                ctx.Brojaci.Add(new Brojaci { VS = vs, Brojac = 0, Godina = BROJC_GODINA, IDPod = Cfg.Instance.IDPod });
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Raises the counter by one and keeps raising it while a document of the same company and
        /// type already uses that number, e.g. counter 41 with documents "42" and "43" present
        /// returns 44. The row is only marked modified; the caller must save it.
        /// </summary>
        public Brojaci GetBrojac(int vs, FenneLiaEntities ctx)
        {
            var brojac = this.ctx.Brojaci.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Godina == BROJC_GODINA).FirstOrDefault();
            ctx.Entry(brojac).State = System.Data.Entity.EntityState.Modified;
            brojac.Brojac = brojac.Brojac + 1;
            
            //avoid dupli Key
            var dok = ctx.SklDok.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Broj == brojac.Brojac.ToString()).FirstOrDefault();
            while(dok != null)
            {
                brojac.Brojac = brojac.Brojac + 1;
                dok = ctx.SklDok.Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Broj == brojac.Brojac.ToString()).FirstOrDefault();
            }

            return brojac;
        }

        /// <summary>
        /// Returns the default position ID, loading it once and creating it through FillInitialPos
        /// when it does not exist.
        /// </summary>
        public int GetDefPozID()
        {
            if (this.defSklPoz == null)
            {
                this.defSklPoz = ctx.SklPoz.Where(x => x.Poz == SKLHelper.InitialPos).FirstOrDefault();
                if(this.defSklPoz == null)
                {
                    FillInitialPos();
                }
            }
            return this.defSklPoz.ID;
        }

        /// <summary>
        /// Creates the default position under the organisation with OJ 0 and caches it; throws if
        /// no such organisation exists. Does nothing if the position is already stored.
        /// </summary>
        public void FillInitialPos()
        {
            SklPoz d = ctx.SklPoz.Where(x => x.Poz == SKLHelper.InitialPos).FirstOrDefault();
            if (d == null)
            {
                Org o = ctx.Org.Where(x => x.OJ == 0).FirstOrDefault();
                if(o == null)
                {
                    throw new Exception("No default org, supply one!");
                }
                d = new SklPoz { Poz = SKLHelper.InitialPos, Sort = 0,  IDOrg = o.ID, SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr };
                ctx.SklPoz.Add(d); // dodaj default marker
                ctx.SaveChanges();
                this.defSklPoz = d;
            }
        }

        /// <summary>
        /// Opens a new stock state inside one transaction; returns true on success, otherwise rolls
        /// back and rethrows, so it never returns false.
        /// </summary>
        public bool OtvoriNovoStanje(DateTime datum, int idOrg, List<int> vkl, TipOtvaranja tipOtvaranja, SklMod sklMod)
        {
            // SKL_TPS starts as a placeholder; OtvoriPocetno or OtvoriTekuce overwrite it before
            // the final save.
            SklInv sklInv = new SklInv
            {
                DatStanja = datum,
                DatZavrsetka = datum,
                SKL_TPS = int.MinValue,
                IDOrg = idOrg,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            };
            DbContextTransaction trans = ctx.Database.BeginTransaction();
            try
            {
            ctx.SklInv.Add(sklInv);
            // Saving here gives the new inventory its ID, which the stock rows built next use as
            // IDSklInv.
            ctx.SaveChanges();

            switch (tipOtvaranja)
            {
                case TipOtvaranja.Pocetno:
                    OtvoriPocetno(datum, idOrg, vkl, tipOtvaranja, sklMod, sklInv);
                    break;
                case TipOtvaranja.Tekuca:
                    OtvoriTekuce(datum, idOrg, vkl, sklMod, sklInv);
                    break;
                default:
                    throw new Exception("Nedozvoljeni tip otvaranja!");
            }
            ctx.SaveChanges();
            trans.Commit();
            return true;
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Deletes a stock state and its stock rows, then the newest remaining state of the
        /// organisation becomes current again unless it is an opening state (SKL_TPS 9). Errors are
        /// shown, rolled back and reported as false.
        /// </summary>
        public bool BrisiStanje(int idOrg, int idInv)
        {
            DbContextTransaction trans = ctx.Database.BeginTransaction();
            try
            {
                // Stock rows go first so no row is left pointing at the removed inventory.
                ctx.SklZal.RemoveRange(ctx.SklZal.Where(x => x.IDSklInv == idInv).ToList());
                ctx.SklInv.Remove(ctx.SklInv.Find(idInv));
                ctx.SaveChanges();

                //ako postoji i nije pocetno, prethodno stanje postaje tekuce
                SklInv oldSklInvii = ctx.SklInv.Where(x => x.IDOrg == idOrg).OrderByDescending(x => x.ID).FirstOrDefault();
                if (oldSklInvii != null)
                {
                    if (oldSklInvii.SKL_TPS != 9)
                    {
                        oldSklInvii.SKL_TPS = 0;
                    }
                }

                ctx.SaveChanges();
                trans.Commit();
                return true;
            }
            catch (Exception e)
            {
                Util.MBoxErr(e.ToString());
                trans.Rollback();
                return false;
            }
        }

        /// <summary>
        /// Marks the new state current (0) and carries stock forward from the latest current state,
        /// or, if none exists, from the latest opening state (9).
        /// </summary>
        private void OtvoriTekuce(DateTime datum, int idOrg, List<int> vkl, SklMod sklMod, SklInv sklInv)
        {
            // novo stanje je tekuce
            sklInv.SKL_TPS = 0;

            // nadji poslednje stanje
            SklInv oldSklInv = ctx.SklInv.Where(x => x.IDOrg == idOrg && x.SKL_TPS == 0).OrderByDescending(x => x.ID).FirstOrDefault();
            if (oldSklInv == null)
            {
                oldSklInv = ctx.SklInv.Where(x => x.IDOrg == idOrg && x.SKL_TPS == 9).OrderByDescending(x => x.ID).FirstOrDefault();
                if (oldSklInv == null)
                {
                    throw new Exception("Nema ni tekućeg ni početnog stanja!");
                }
            }
            // Only a current predecessor is retired: it becomes 1 and ends the day before the new
            // date, and the previous state with 1 drops to 2, so at most one state per
            // organisation keeps each of 0 and 1 after this runs.
            if (oldSklInv.SKL_TPS == 0)
            {
                oldSklInv.SKL_TPS = 1;
                oldSklInv.DatZavrsetka = sklInv.DatStanja.AddDays(-1); // azuriraj datum zadnje

                SklInv oldSklInvii = ctx.SklInv.Where(x => x.IDOrg == idOrg && x.SKL_TPS == 1 && x.ID != oldSklInv.ID).OrderByDescending(x => x.ID).FirstOrDefault();
                if (oldSklInvii != null)
                {
                    oldSklInvii.SKL_TPS = 2;
                }
            }

            // Each old stock row is copied with its closing quantity and values as the new opening
            // balance (Donos), and the old row records the same amounts as handed over (Predano).
            List<SklZal> zals = ctx.SklZal.Where(x => x.IDSklInv == oldSklInv.ID).ToList();

            foreach (SklZal zOld in zals)
            {
                SklZal zNew = new SklZal
                {
                    IDOrg = zOld.IDOrg,
                    IDSklInv = sklInv.ID,
                    IDRoba = zOld.IDRoba,
                    IDSklPoz = zOld.IDSklPoz,
                    VRSTA = zOld.VRSTA,
                    DatStanja = datum,
                    Donos = zOld.Stanje,
                    PrimDonos = zOld.PrimStanje,
                    SecDonos = zOld.SecStanje,
                    PrimCijena = zOld.PrimCijena,
                    SecCijena = zOld.SecCijena,
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr
                };
                zOld.Predano = zNew.Donos;
                zOld.PrimPredano = zNew.PrimDonos;
                zOld.SecPredano = zNew.SecDonos;
                // With no movements set yet, CalcZal makes the new state equal the carried balance
                // and refreshes unit prices.
                CalcZal(zNew);
                ctx.SklZal.Add(zNew);
            }
        }

        /// <summary>
        /// Applies a document line to a stock row: Insert adds it, Delete subtracts it, Update
        /// subtracts the old line and adds the new. E.g. an input line changed from 5 to 8 moves
        /// Ulaz by -5 then +8, net +3.
        /// </summary>
        public void RecalcZal(SklDokDet det, SklDokDet detOld, DbOp op, SklZal zal)
        {
            switch (op)
            {
                case DbOp.Insert:
                    UpdateZal(zal, det, 1);
                    break;
                case DbOp.Update:
                    UpdateZal(zal, detOld, -1);
                    UpdateZal(zal, det, 1);
                    break;
                case DbOp.Delete:
                    UpdateZal(zal, det, -1);
                    break;
                default:
                    throw new Exception("DbOp not supported " + op.ToString());
            }
        }

        /// <summary>
        /// Finds prices for an item on a date: first the newest SklCij row with SKL_VRC 1 dated on
        /// or before that date, then the prices of the item's default-position stock row in the
        /// given state, otherwise zero.
        /// </summary>
        private void GetCij(FenneLiaEntities ctx, int idRoba, DateTime dat, ref decimal primCij, ref decimal secCij, SklInv sklInv)
        {
            SklCij sklCij = ctx.SklCij.Where(x => x.IDRoba == idRoba && x.SKL_VRC == 1 && x.DatCijene <= dat).OrderByDescending(x => x.DatCijene).FirstOrDefault();
            if (sklCij != null)
            {
                primCij = sklCij.PrimCij;
                secCij = sklCij.SecCij;
                return;
            }

            //probaj sa zalihe
            int idPoz = GetDefPozID();
            SklZal zal = ctx.SklZal.Where(x => x.IDSklInv == sklInv.ID && x.IDRoba == idRoba && x.IDSklPoz == idPoz && x.VRSTA == 1).FirstOrDefault();
            if (zal != null)
            {
                primCij = zal.PrimCijena;
                secCij = zal.SecCijena;
                return;
            }

            //ako ne postoji ni tu prazno zapisi!
            primCij = 0;
            secCij = 0;
        }

        /// <summary>
        /// Books packaging movement for one document line. It does nothing and succeeds when the
        /// document is not reported, automatic packaging is off, or the line has no packaging item.
        /// </summary>
        public bool UpdatePakAmb(DateTime dat, int? idPakAmb, int kol, SKL_UI ui, FenneLiaEntities ctx, DbContextTransaction trans, bool allowNeg, int rbStavka, bool autoAmb, bool isDojavljen, SklInv sklInv, int idOrg)
        {
            if (!isDojavljen)
            {
                return true;
            }
            if (!autoAmb)
            {
                return true;
            }
            if (!idPakAmb.HasValue)
            {
                return true;
            }

            int idPoz = GetDefPozID();
            SklZal zal = ctx.SklZal.Where(x => x.IDSklInv == sklInv.ID && x.IDRoba == idPakAmb && x.IDSklPoz == idPoz && x.VRSTA == 1).FirstOrDefault();

            decimal primCij = 0;
            decimal secCij = 0;
            GetCij(ctx, idPakAmb.GetValueOrDefault(), dat, ref primCij, ref secCij, sklInv);

            // Builds a line at the default position with VRSTA 1; amounts are rounded to 2
            // decimals away from zero, e.g. price 0.125 times 3 gives 0.38.
            SklDokDet det = new SklDokDet
            {
                IDRoba = idPakAmb.GetValueOrDefault(),
                IDSklPoz = GetDefPozID(),
                VRSTA = 1,
                Kol = kol,
                PrimCijena = primCij,
                SecCijena = secCij,
                PrimIzn = Math.Round(primCij * kol, 2, MidpointRounding.AwayFromZero),
                SecIzn = Math.Round(secCij * kol, 2, MidpointRounding.AwayFromZero),
                SKL_UI = (int)ui,
            };

            if (zal == null)
            {
                zal = AddZal(ctx, det, sklInv, idOrg);
                // Queries on the DbSet read the database and do not return added but unsaved rows,
                // so saving lets later lookups for this item find the row instead of adding
                // another.
                ctx.SaveChanges(); //IMPORTANT IMPORTANT!!!!!!!!!!!!!!!!
            }

            RecalcZal(det, null, DbOp.Insert, zal);

            // A negative packaging stock rolls back the caller's transaction and reports the line
            // number; the caller must stop using that transaction.
            if (!allowNeg && zal.Stanje < 0)
            {
                trans.Rollback();
                Util.MBoxErr(string.Format("Nije dozvoljena negativna ambalaža! Stavka:{0} AmbID:{1}", rbStavka, idPakAmb));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds (add = 1) or subtracts (add = -1) the line's quantity and both amounts to the
        /// output columns for output lines, otherwise to the input columns, then recomputes the
        /// state.
        /// </summary>
        public static void UpdateZal(SklZal zal, SklDokDet det, int add)
        {
            if (det.SKL_UI == (int)SKL_UI.Izlaz)
            {
                zal.Izlaz += add * det.Kol;
                zal.PrimIzlaz += add * det.PrimIzn;
                zal.SecIzlaz += add * det.SecIzn;
            }
            else
            {
                zal.Ulaz += add * det.Kol;
                zal.PrimUlaz += add * det.PrimIzn;
                zal.SecUlaz += add * det.SecIzn;
            }
            CalcZal(zal);
        }

        /// <summary>
        /// Closing quantity and values are opening plus input minus output. E.g. Donos 10, Ulaz 5,
        /// Izlaz 3 gives Stanje 12; values 100 + 60 - 30 = 130 give PrimCijena 130 / 12 = 10.8333
        /// at 4 decimals.
        /// </summary>
        public static void CalcZal(SklZal z)
        {
            z.Stanje = z.Donos + z.Ulaz - z.Izlaz;
            z.PrimStanje = z.PrimDonos + z.PrimUlaz - z.PrimIzlaz;
            z.SecStanje = z.SecDonos + z.SecUlaz - z.SecIzlaz;

            // With zero quantity the unit prices keep their previous values, which avoids dividing
            // by zero.
            if (z.Stanje != 0)
            {
                z.PrimCijena = Math.Round(z.PrimStanje / z.Stanje, 4, MidpointRounding.AwayFromZero);
                z.SecCijena = Math.Round(z.SecStanje / z.Stanje, 4, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Adds an empty stock row for the line's item, position and VRSTA in the given state,
        /// dated with the state's date; it is added to the context but not saved.
        /// </summary>
        public SklZal AddZal(FenneLiaEntities ctx, SklDokDet det, SklInv sklInv, int idOrg)
        {
            SklZal z = new SklZal
            {
                IDOrg = idOrg,
                IDSklInv = sklInv.ID,
                IDRoba = det.IDRoba,
                IDSklPoz = det.IDSklPoz,
                VRSTA = det.VRSTA,
                DatStanja = sklInv.DatStanja,
                Donos = 0,
                PrimDonos = 0,
                SecDonos = 0,
                PrimCijena = 0,
                SecCijena = 0,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            };
            ctx.SklZal.Add(z);
            return z;
        }

        /// <summary>
        /// Marks the new state as opening (9) and loads the company's goods of the given kinds.
        /// </summary>
        private void OtvoriPocetno(DateTime datum, int idOrg, List<int> vkl, TipOtvaranja tipOtvaranja, SklMod sklMod, SklInv sklInv)
        {
            // novo stanje je pocetno
            sklInv.SKL_TPS = 9;
            List<Roba> roba = ctx.Roba.Where(x => vkl.Contains(x.VKL) && x.IDPod == Cfg.Instance.IDPod).ToList();
            
            // When SKL_IPOZIC is off, each such item gets one zero stock row at the default
            // position with VRSTA 1; when it is on, no rows are created here.
            if(!Convert.ToBoolean(sklMod.SKL_IPOZIC))
            {
                foreach (Roba itm in roba)
                {
                    ctx.SklZal.Add(new SklZal
                    {
                        DatStanja = datum,
                        Donos = 0,
                        IDOrg = idOrg,
                        IDRoba = itm.ID,
                        IDSklInv = sklInv.ID,
                        IDSklPoz = this.GetDefPozID(),
                        VRSTA = 1,
                        SysUser = Cfg.Instance.IDUsr,
                        SysTime = DateTime.Now
                    });
                }
            }
        }

        /// <summary>
        /// Reverses a reported document by inserting a negated copy linked both ways to the
        /// original, then applying its lines to stock. Returns false after showing a message on any
        /// check or failure, and on success sets newID to the new document.
        /// </summary>
        public bool Storno(int id, ref int newID, int sklInvId, int idOrg)
        {
            // Works in its own context so the whole reversal commits or rolls back on its own.
            var db = new FenneLiaEntities();

            SklInv sklInv = db.SklInv.Find(sklInvId);
            Org org = db.Org.Find(idOrg);
            SklMod sklMod = db.SklMod.Where(x => x.IDOrg == idOrg).FirstOrDefault();
            if (org == null) { Util.MBoxErr("Ne mogu naći Org ID:" + idOrg.ToString()); return false; }
            if (sklMod == null) { Util.MBoxErr("Ne mogu SklMod za Org ID:" + idOrg.ToString()); return false; }
            if (sklInv == null) { Util.MBoxErr("Ne mogu naći SklInv ID:" + sklInvId.ToString()); return false; }

            // nadji dokument
            SklDok old = db.SklDok.Find(id);

            // uvek izaberi include detalje! live data je problem
            SklDok doc = db.SklDok.Include("SklDokDet").AsNoTracking().Where(x => x.ID == id).FirstOrDefault();

            // Only documents not yet linked to another and with SKL_IDOK other than 0 can be
            // reversed.
            if (old == null) { Util.MBoxErr("Ne postoji dokument ID:" + id.ToString()); return false; }
            if (old.SKL_IDOK == 0) { Util.MBoxErr("Stornirati se mogu samo dojavljeni dokumenti. Nedojavljene možete obrisati!"); return false; }
            if (old.Veza_IDSklDok != null) { Util.MBoxErr("Dokument je već storniran!"); return false; }

            DbContextTransaction trans = db.Database.BeginTransaction();
            try
            {
                // The copy is read without tracking, so adding it inserts a new document; its VS
                // is raised by one.
                doc.VS = doc.VS + 1;
                doc.SysUser = Cfg.Instance.IDUsr;
                doc.SysTime = DateTime.Now;

                NegateDok(doc); // negiraj sve kolicine u dokumentu
                db.SklDok.Add(doc);
                // This save assigns the new document's ID, needed for the two-way link below.
                db.SaveChanges();

                //povezi dokumente
                old.Veza_IDSklDok = doc.ID;
                doc.Veza_IDSklDok = old.ID;
                db.SaveChanges();

                //negiraj zalihe
                int j = 1; //visual counter
                // Lines are negated, so applying them as inserts reverses the original movement on
                // the matching stock row, created if missing.
                foreach (SklDokDet det in doc.SklDokDet.ToList())
                {
                    SklZal zal = db.SklZal.Where(x => x.IDSklInv == sklInvId && x.IDRoba == det.IDRoba && x.IDSklPoz == det.IDSklPoz && x.VRSTA == det.VRSTA).FirstOrDefault();

                    if (zal == null)
                    {
                        zal = AddZal(db, det, sklInv, org.ID);
                    }

                    RecalcZal(det, null, DbOp.Insert, zal);

                    // Negative stock is refused unless the module allows it with SKL_IZAL.
                    if (zal.Stanje < 0 && !Convert.ToBoolean(sklMod.SKL_IZAL))
                    {
                        trans.Rollback();
                        Util.MBoxErr("Stavka " + j.ToString() + " zaliha ne može biti negativna!");
                        return false;
                    }

                    // Packaging is booked only when the copy has SKL_IDOK 1; its packaging
                    // quantities are negated too, reversing the original packaging movement.
                    bool isDojavljen =  ((doc.SKL_IDOK == 1) ? true : false);
                    if (!UpdatePakAmb(doc.DatDokumenta, det.IDRobaAmb, det.KolA, (SKL_UI)det.SKL_UI, db, trans, Convert.ToBoolean(sklMod.SKL_IZAL), det.RB, Convert.ToBoolean(sklMod.SKL_IAMB), isDojavljen, sklInv, org.ID))
                    {
                        // UpdatePakAmb has already rolled back the transaction when it returns
                        // false.
                        return false;
                    }

                    if (!UpdatePakAmb(doc.DatDokumenta, det.IDRobaPak, det.KolP, (SKL_UI)det.SKL_UI, db, trans, Convert.ToBoolean(sklMod.SKL_IZAL), det.RB, Convert.ToBoolean(sklMod.SKL_IAMB), isDojavljen, sklInv, org.ID))
                    {
                        return false;
                    }

                    j++;
                }

                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Rollback();
                Util.MBoxErr(e.Message);
                return false;
            }

            // Assigned only after a successful commit.
            newID = doc.ID; //da bi se selektovalo u callerovoj formi
            Cfg.Instance.DirtyScreen(typeof(SKLPregled)); //da opet refreshuje pregled
            return true;
        }

        /// <summary>
        /// Flips the sign of every quantity and amount on each line of the document, in place.
        /// </summary>
        private void NegateDok(SklDok dok)
        {
            foreach (SklDokDet det in dok.SklDokDet.ToList())
            {
                det.Kol = det.Kol * -1;
                det.KolA = det.KolA * -1;
                det.KolP = det.KolP * -1;
                det.Izn = det.Izn * -1;
                det.PrimIzn = det.PrimIzn * -1;
                det.SecIzn = det.SecIzn * -1;
            }
        }
        #endregion

        #region VSDoc: GetVSDocUI, VKL*(), itd
        /// <summary>
        /// Returns whether a document type moves goods in or out. For internal report and
        /// inter-warehouse documents the line number decides: even is output, odd is input, e.g. 2
        /// gives Izlaz and 3 gives Ulaz; a missing line number or unknown type throws.
        /// </summary>
        public SKL_UI Get_UI(VSDoc vs, object rb)
        {
            switch (vs)
            {
                case VSDoc.PrimkaDobavljaca:
                case VSDoc.Povratnica:
                case VSDoc.PovratSitnogInventara:
                case VSDoc.PrimkaTrgovackeRobe:
                case VSDoc.PovratKupca:
                    return SKL_UI.Ulaz;
                case VSDoc.PovratDobavljacu:
                case VSDoc.Izdatnica:
                case VSDoc.IzdatnicaSitnogInventara:
                case VSDoc.PovratTrgovacekeRobe:
                case VSDoc.Otpremnica:
                    return SKL_UI.Izlaz;
                case VSDoc.Zapisnik_U_Skladistu:
                case VSDoc.MedjuskladisniList:
                    if (rb != null)
                    {
                        // parni redni broj je izlaz, neparni ulaz
                        if (Convert.ToInt32(rb) % 2 == 0)
                        {
                            return SKL_UI.Izlaz;
                        }
                        return SKL_UI.Ulaz;
                    }
                    throw new Exception("Ne mogu odrediti SKL_UI za: VS i rb" + vs.ToString() + " " + (rb != null ? rb.ToString() : null));
                default:
                    throw new Exception("Ne mogu odrediti SKL_UI za: VS" + vs.ToString());
            }
        }

        private List<int> VKLNab()
        {
            return new List<int> { 35, 37, 40, 50, 99 };
        }

        private List<int> VKLProd()
        {
            return new List<int> { 60, 65, 99 };
        }

        private List<int> VKLForbidden()
        {
            return new List<int> { 33, 70 };
        }

        /// <summary>
        /// Returns the items of source not in toRemove, in source order; duplicates in source are
        /// kept.
        /// </summary>
        private List<int> RemoveItems(List<int> source, List<int> toRemove)
        {
            List<int> ret = new List<int>();
            foreach (int it in source)
            {
                if (!toRemove.Contains(it))
                {
                    ret.Add(it);
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks a goods kind against the warehouse type and shows an error naming both, using the
        /// cached labels, when it is not allowed.
        /// </summary>
        public bool VKLAllowed(SKL_ISKL iskl, int vkl)
        {
            List<int> allowed = GetAllowedVKL(iskl);

            if (!allowed.Contains(vkl))
            {
                string vklName = Cfg.Instance.Cache.GetOzn("VKL", vkl);
                string isklName = Cfg.Instance.Cache.GetOzn("SKL_ISKL", (int)iskl);
                Util.MBoxErr("Roba vrste " + vklName + " ne može u tip skladišta " + isklName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Purchasing and sales warehouses use fixed lists; a combined warehouse allows every goods
        /// kind from the VKL code table except the forbidden ones. Unknown types throw.
        /// </summary>
        public List<int> GetAllowedVKL(SKL_ISKL iskl)
        {
            switch (iskl)
            {
                case SKL_ISKL.Nabava:
                    return VKLNab();
                case SKL_ISKL.Prodaja:
                    return VKLProd();
                case SKL_ISKL.Nabava_i_Prodaja:
                    if (allVkl.Count == 0)
                    {
                        allVkl = ctx.Ozv.Where(x => x.OZN == "VKL").Select(x => x.Vri).ToList();
                    }
                    return RemoveItems(allVkl, VKLForbidden());
                default:
                    throw new Exception("Nepoznata vrsta skladišta ISKL");
            }
        }
        #endregion
    }
}
