using System;
using System.Collections.Generic;
using System.Linq;
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Processors
{
    /// <summary>
    /// Preuzimanje izlaznih (IFA) i ulaznih (UFA) računa u knjige PDV-a (Pdv + PdvDet)
    /// </summary>
    class PDVPreuzimanje
    {
        /// <summary>
        /// ZaTest changes both period selection and the entry date; see NadjiPeriod and the
        /// ZaprimiIFA loop.
        /// </summary>
        public enum VrstaPreuzimanja
        {
            Redovno = 0,
            ZaTest = 1
        }

        public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);

        /// <summary>
        /// Događa se na svaki preuzeti zapis
        /// </summary>
        public event ProcessEventHandler RecoredProcessed;

        /// <summary>
        /// ZaTest: svaki račun ide u period svog mjeseca, a period se otvara ako ga nema (testni podaci)
        /// </summary>
        public VrstaPreuzimanja VrstaPreuzim { get; set; }

        // knjige PDV-a (Pdv.PD) kako ih čitaju obrasci u PDVData
        const int KnjigaURATuzemstvo = 1;
        const int KnjigaIRATuzemstvo = 11;
        const int KnjigaIRAIsporukeEU = 19;
        const int KnjigaIRAIzvoz = 21;

        // stjecanje iz EU (URA 7, 8) obračunava i primatelj: ista stavka još jednom u IRA (17, 18) s RB = 1
        static readonly Dictionary<int, int> KnjigaObracunPrimatelja = new Dictionary<int, int>() { { 7, 17 }, { 8, 18 } };

        /// <summary>
        /// Nezaključeni period u koji pada datum
        /// </summary>
        public PdvPer GetPeriod(DateTime dat)
        {
            // Returns the first non-closed period containing dat, or null. Each call opens its own
            // context.
            FenneLiaEntities ctx = new FenneLiaEntities();
            return ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.DatPoc <= dat && x.DatZav >= dat
                                    && x.PER != (int)FlagZatvorenosti.ZatvorenPotpuno).FirstOrDefault();
        }

        #region "Rac"

        /// <summary>
        /// Zaprima izlazne račune (IFA) s datumom isporuke od-do koji još nisu u PDV-u
        /// </summary>
        public bool ZaprimiIFA(DateTime from, DateTime to, DateTime datPer, MenuItem module, int idPdvPer, PDVZaprimanjeNacin nacin)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            // IDPdv == null keeps an invoice from being transferred twice, because
            // IFAToPdvInternal sets it in the same transaction. Ordering by ID fixes both
            // processing order and event order.
            List<Rac> racuni = ctx.Rac
                .Where(r => r.DatIsporuke >= from && r.DatIsporuke <= to
                            && r.IDPod == Cfg.Instance.IDPod
                            && r.IDPdv == null
                            && (r.VS == (int)VSDoc.Racun || r.VS == (int)VSDoc.RacunStorno)
                 ).OrderBy(r => r.ID).ToList();

            foreach (var racun in racuni)
            {
                // The period is looked up per invoice because in ZaTest each invoice may fall in a
                // different month. A null period stops the whole run, and invoices already
                // transferred stay transferred.
                PdvPer per = NadjiPeriod(ctx, racun.DatIsporuke, idPdvPer, nacin);
                if (per == null)
                    return false;

                string fisBr = RacHelper.FisBr(racun);
                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = racun.ID.ToString(), Msg = fisBr });

                // The result is ignored. A failed invoice is reported and skipped, and the loop
                // continues with the next one.
                IFAToPdv(ctx, racun, VrstaPreuzim == VrstaPreuzimanja.ZaTest ? per.DatPoc : datPer, per.ID);
            }
            return true;
        }

        public bool IFAToPdv(FenneLiaEntities ctx, Rac r, DateTime datPoc, int idPdvPer)
        {
            // Spremi and the final SaveChanges save separately. The transaction makes the Pdv
            // entry, its details and Rac.IDPdv commit or roll back together.
            using (var trans = ctx.Database.BeginTransaction())
            {
                try
                {
                    IFAToPdvInternal(ctx, r, datPoc, idPdvPer);
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    // The shared context still tracks the failed entities after rollback.
                    // Detaching them keeps the next invoice's SaveChanges from trying to insert
                    // them again.
                    OdbaciPromjene(ctx);
                    string msg = "Račun ID:" + r.ID.ToString();
                    ex.DisplayErrorNoModule(msg, "Preuzimanje IFA u PDV");
                }
            }
            return false;
        }

        private void IFAToPdvInternal(FenneLiaEntities ctx, Rac r, DateTime datPoc, int idPdvPer)
        {
            Partner p = ctx.Partner.Find(r.IDPartner_Racun);
            Drz drz = ctx.Drz.Find(p.IDDrz);

            int knjiga = KnjigaIRATuzemstvo;
            if (drz.ID != Cfg.Instance.IDDrzHR)
                knjiga = drz.DRZKLAS == 10 ? KnjigaIRAIsporukeEU : KnjigaIRAIzvoz; // 10 su države EU

            // Issued invoices always get VPD 0.
            Pdv pdv = NovaStavka(r.IDPod, r.VS, r.ID, RacHelper.FisBr(r), datPoc, idPdvPer, knjiga, 0, r.DatIsporuke, p);
            pdv.Veza_VS = r.Veza_VS;
            pdv.Veza_IDDoc = r.Veza_IDDoc;
            pdv.IDOrg = r.IDOrg;
            pdv.IDKonto = Cfg.Instance.Cache.Konto_120;
            pdv.NP = r.NP;
            pdv.IDVal = r.IDVal;
            pdv.VRK = r.VRK;
            pdv.TecValDat = r.TecValDat;
            pdv.TecValJed = r.TecValJed;
            pdv.TecValIzn = r.TecValIzn;

            // Lines are grouped in memory, giving one PdvDet per (tax detail, rate) pair. Three
            // lines at one rate and one line at another produce two details.
            var stope = ctx.RacDet.Where(x => x.IDRac == r.ID).ToList()
                .GroupBy(x => new { x.IDPorDet, x.PorStopa });
            foreach (var s in stope)
            {
                DodajDet(pdv, s.Key.IDPorDet, s.Key.PorStopa,
                    s.Sum(x => x.ValRac), s.Sum(x => x.ValPor), s.Sum(x => x.PrimRac), s.Sum(x => x.PrimPor));
            }

            // pdv.ID exists only after Spremi has inserted the entry, so the link must be set
            // afterwards.
            Spremi(ctx, pdv, drz);
            r.IDPdv = pdv.ID;
            ctx.SaveChanges();
        }

        #endregion

        #region "RacUlazni"

        /// <summary>
        /// Zaprima ulazne račune (UFA) s datumom isporuke od-do koji još nisu u PDV-u, u knjigu upisanu na računu
        /// </summary>
        public bool ZaprimiUFA(DateTime from, DateTime to, DateTime datPer, MenuItem module, int idPdvPer, PDVZaprimanjeNacin nacin)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            List<RacUlazni> racuni = ctx.RacUlazni
                .Where(r => r.DatIsporuke >= from && r.DatIsporuke <= to
                            && r.IDPod == Cfg.Instance.IDPod
                            && r.IDPdv == null
                 ).OrderBy(r => r.ID).ToList();

            foreach (var racun in racuni)
            {
                PdvPer per = NadjiPeriod(ctx, racun.DatIsporuke, idPdvPer, nacin);
                if (per == null)
                    return false;

                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = racun.ID.ToString(), Msg = racun.Broj });

                UFAToPdv(ctx, racun, VrstaPreuzim == VrstaPreuzimanja.ZaTest ? per.DatPoc : datPer, per.ID);
            }
            return true;
        }

        public bool UFAToPdv(FenneLiaEntities ctx, RacUlazni r, DateTime datPoc, int idPdvPer)
        {
            using (var trans = ctx.Database.BeginTransaction())
            {
                try
                {
                    UFAToPdvInternal(ctx, r, datPoc, idPdvPer);
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    OdbaciPromjene(ctx);
                    string msg = "Račun ID:" + r.ID.ToString();
                    ex.DisplayErrorNoModule(msg, "Preuzimanje UFA u PDV");
                }
            }
            return false;
        }

        private void UFAToPdvInternal(FenneLiaEntities ctx, RacUlazni r, DateTime datPoc, int idPdvPer)
        {
            Partner p = ctx.Partner.Find(r.IDPartner);
            Drz drz = ctx.Drz.Find(p.IDDrz);
            int idKonto = ctx.Konto.Where(x => x.Konto1 == "220").FirstOrDefault().ID;
            // An invoice with PD 0 goes into the domestic input book.
            int knjiga = r.PD == 0 ? KnjigaURATuzemstvo : r.PD;

            var stope = ctx.RacUlazniDet.Where(x => x.IDRacUlazni == r.ID).ToList()
                .GroupBy(x => new { x.IDPorezDet, x.Stopa }).ToList();

            Pdv pdv = null;
            int rb = 0;
            // The first pass is the invoice's own book; the second is the recipient-charge book if
            // one is mapped, otherwise 0 and skipped. With PD 7 the result is an entry in book 7
            // with RB 0 and one in book 17 with RB 1, both with the same details.
            foreach (int pd in new[] { knjiga, KnjigaObracunPrimatelja.ContainsKey(knjiga) ? KnjigaObracunPrimatelja[knjiga] : 0 })
            {
                if (pd == 0)
                    continue;

                Pdv st = NovaStavka(r.IDPod, r.VS, r.ID, r.Broj, datPoc, idPdvPer, pd, r.VPD.GetValueOrDefault(), r.DatIsporuke, p);
                st.RB = rb++;
                st.Veza_VS = r.Veza_VS;
                st.Veza_IDDoc = r.Veza_IDDoc;
                st.IDOrg = r.IDOrg;
                st.IDKonto = idKonto;
                st.NP = r.NP;
                st.IDVal = r.IDVal;
                st.VRK = r.VRK;
                st.TecValDat = r.TecValDat;
                st.TecValJed = r.TecValJed;
                st.TecValIzn = r.TecValIzn;
                st.UPIS_UFA = 1;

                foreach (var s in stope)
                {
                    DodajDet(st, s.Key.IDPorezDet, s.Key.Stopa,
                        s.Sum(x => x.ValRac), s.Sum(x => x.ValPor), s.Sum(x => x.PrimRac), s.Sum(x => x.PrimPor));
                }

                Spremi(ctx, st, drz);
                // The invoice links to the first entry, which is the one in its own book.
                if (pdv == null)
                    pdv = st;
            }

            r.IDPdv = pdv.ID;
            ctx.SaveChanges();
        }

        #endregion

        /// <summary>
        /// Period u koji ide dokument: zadani period, a za testne podatke period mjeseca dokumenta
        /// (nacin OtvoriPeriod: otvara ga ako ga nema)
        /// </summary>
        private PdvPer NadjiPeriod(FenneLiaEntities ctx, DateTime datDok, int idPdvPer, PDVZaprimanjeNacin nacin)
        {
            // Normal mode always uses the given period and ignores datDok. It returns null if that
            // period is missing or fully closed.
            if (VrstaPreuzim != VrstaPreuzimanja.ZaTest)
            {
                PdvPer zadani = ctx.PdvPer.Find(idPdvPer);
                if (zadani == null || zadani.PER == (int)FlagZatvorenosti.ZatvorenPotpuno)
                    return null;
                return zadani;
            }

            // Every date in a month maps to that month's first day, so all of a month's documents
            // look up the same period.
            DateTime poc = Util.NullifyDate(new DateTime(datDok.Year, datDok.Month, 1));
            // This lookup does not filter on the closing flag PER.
            PdvPer per = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.DatPoc <= poc && x.DatZav >= poc).FirstOrDefault();
            // With any other nacin, a missing period returns null and stops the run.
            if (per == null && nacin == PDVZaprimanjeNacin.OtvoriPeriod)
            {
                // The new period spans the whole month. DatZav is the first of the next month
                // minus one day, for example day 1 to day 30 in a 30-day month.
                per = new PdvPer()
                {
                    IDPod = Cfg.Instance.IDPod,
                    DatPoc = poc,
                    DatZav = poc.AddMonths(1).AddDays(-1),
                    PER = (int)FlagZatvorenosti.Otvoren,
                    OtvPrimDat = DateTime.Now,
                    OtvPrimIDUsr = Cfg.Instance.IDUsr,
                    SysUser = Cfg.Instance.IDUsr,
                    SysTime = DateTime.Now
                };
                ctx.PdvPer.Add(per);
                // This save happens before the invoice's transaction starts, so the period remains
                // even if the invoice then fails.
                ctx.SaveChanges();
            }
            return per;
        }

        private void OdbaciPromjene(FenneLiaEntities ctx)
        {
            foreach (var e in ctx.ChangeTracker.Entries().ToList())
            {
                // Everything changed is detached, and so is every Pdv and PdvDet, including
                // entries already committed. Other unchanged entities stay cached.
                if (e.State != System.Data.Entity.EntityState.Unchanged || e.Entity is Pdv || e.Entity is PdvDet)
                    e.State = System.Data.Entity.EntityState.Detached;
            }
        }

        private Pdv NovaStavka(int idPod, int vs, int idDoc, string brdk, DateTime datPoc, int idPdvPer, int pd, int vpd, DateTime datDok, Partner p)
        {
            return new Pdv()
            {
                IDPod = idPod,
                VS = vs,
                IDDoc = idDoc,
                BRDK = Util.TrimToLen(brdk, 50),
                RB = 0,
                IDPdvPer = idPdvPer,
                DatUpis = datPoc,
                DatPerDojava = datPoc,
                IPD = (int)IPD.Dojavljen,
                PD = pd,
                VPD = vpd,
                DatDok = datDok,
                DojavaBr = "",
                DojavaDat = DateTime.Now,
                IDPartner = p.ID,
                IDPartner_Korp = p.ID,
                OIB = p.OIB,
                IDDrz = p.IDDrz,
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
        }

        private void DodajDet(Pdv pdv, int idPorezDet, decimal stopa, decimal valIzn, decimal valPor, decimal primIzn, decimal primPor)
        {
            // Base is the amount minus tax: 125.00 with 25.00 tax gives 100.00. PrimIznDok starts
            // equal to PrimIzn.
            PdvDet d = new PdvDet()
            {
                IDPorezDet = idPorezDet,
                PorStopa = stopa,
                ValIzn = valIzn,
                ValPor = valPor,
                ValOsn = valIzn - valPor,
                PrimIznDok = primIzn,
                PrimIzn = primIzn,
                PrimPor = primPor,
                PrimOsn = primIzn - primPor,
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
            pdv.PdvDet.Add(d);

            // The header totals are the running sums of its details, so details must be added only
            // through this method.
            pdv.ValIzn += d.ValIzn;
            pdv.ValPor += d.ValPor;
            pdv.ValOsn += d.ValOsn;
            pdv.PrimIznDok += d.PrimIznDok;
            pdv.PrimIzn += d.PrimIzn;
            pdv.PrimPor += d.PrimPor;
            pdv.PrimOsn += d.PrimOsn;
        }

        /// <summary>
        /// Konto svake stope iz kontiranja PDV-a (knjiga, vrsta poreza, stopa, tip države); upis stavke
        /// </summary>
        private void Spremi(FenneLiaEntities ctx, Pdv pdv, Drz drz)
        {
            // Rule fields left null act as wildcards. The matching rule with the most non-null
            // fields wins; for example, a rule fixing VPD and tax detail (score 2) beats one
            // fixing only the tax detail (score 1). Ties go to the first in list order. With no
            // match, IDKonto stays unset.
            var kontiranje = ctx.PdvKontiranje.Where(x => x.PD == pdv.PD).ToList();
            foreach (var d in pdv.PdvDet)
            {
                var k = kontiranje
                    .Where(x => (x.VPD == null || x.VPD == pdv.VPD)
                             && (x.IDPorezDet == null || x.IDPorezDet == d.IDPorezDet)
                             && (x.KONTODRZ == null || x.KONTODRZ == drz.DRZKLAS))
                    .OrderByDescending(x => (x.VPD == null ? 0 : 1) + (x.IDPorezDet == null ? 0 : 1) + (x.KONTODRZ == null ? 0 : 1))
                    .FirstOrDefault();
                if (k != null)
                    d.IDKonto = k.IDKonto;
            }

            // The entry is added only after kontiranje, so the details are inserted with their
            // konto already set.
            ctx.Pdv.Add(pdv);
            ctx.SaveChanges();
        }
    }
}
