/*
 * Posts issued invoices (Rac) and received invoices (RacUlazni) into Stv rows. Each TrfRac method
 * loads the configured IDPod's invoices that have no IDStv and fall within a DatIzrade range,
 * using one shared context. It skips those that ExistStv finds already recorded, raises
 * RecoredProcessed and converts the rest one by one. Each conversion runs in its own transaction:
 * the Internal method adds and saves a Stv, then stores its ID back in the invoice's IDStv, which
 * the next run's IDStv == null filter relies on. On failure the shared context is reset so that
 * later saves do not retry the failed rows.
 */
using System;
using DevExpress.XtraEditors;
using System.Linq;
using FenneLia.Properties;
using DevExpress.XtraTab;
using System.Data;
using DevExpress.XtraEditors.Mask;
using CALNELIA.Utility;
using System.Data.SqlClient;
using FenneLia.Helper;
using FenneLia.ModelLocal;
using FenneLia.Model;
using System.Xml.XPath;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Data.Entity;

namespace FenneLia.Processors
{
    /// <summary>
    /// Clasa zadužena za preuzimanje podataka u SK
    /// </summary>
    class SKPreuzimanje
    {
        public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);

        /// <summary>
        /// Događa se na svaki preuzeti zapis
        /// </summary>
        public event ProcessEventHandler RecoredProcessed;

        #region "Rac"

        /// <summary>
        /// Vrši izlazne fakture IFA (IRA) u kartice odnosno otvorene stavke SK
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public bool TrfRacIFA(DateTime from, DateTime to)
        {
            int recordProcessed = 0;

            // The query keeps invoices dated inclusively between from and to, of the configured
            // IDPod, without an IDStv, and with VS 710 or 711.
            FenneLiaEntities ctx = new FenneLiaEntities();

            //Pronalazi racune koje treba proknjižiti
            List<Rac> racuni = ctx.Rac
                .Where(r => r.DatIzrade >= from && r.DatIzrade <= to
                            && r.IDPod == Cfg.Instance.IDPod
                            && r.IDStv == null
                            && (r.VS== 710 || r.VS == 711)
                 ).ToList();

            foreach (var racun in racuni)
            {

                string fisBr = RacHelper.FisBr(racun);

                // An invoice whose RacHelper.FisBr number, partner and date already match a Stv
                // row is skipped without raising the event.
                if (ExistStv(ctx, fisBr, (int)racun.IDPartner_Racun, (DateTime)racun.DatDospijeca))
                    continue;

                // The event fires before conversion, so listeners also see invoices whose
                // conversion later fails and is rolled back.
                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = racun.ID.ToString(), Msg = fisBr});

                IFAToStv(ctx, racun, fisBr);
                recordProcessed++;
            }
            // Returns true once the loop ends. Failures inside IFAToStv are reported there and
            // neither stop the loop nor change this result.
            return true;
        }

        public bool IFAToStv(FenneLiaEntities ctx, Rac r, string fisBr)
        {
            // Both SaveChanges calls in IFAToStvInternal run inside this transaction, so commit
            // keeps the Stv row and the invoice's IDStv together and rollback discards both.
            using (var trans = ctx.Database.BeginTransaction())
            {
                try
                {
                    IFAToStvInternal(ctx, r, fisBr);
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Rolling back the database does not reset the shared context. The added Stv
                    // entries are therefore detached and the invoice's IDStv and state are
                    // restored; otherwise the next invoice's SaveChanges would try to write them
                    // again.
                    trans.Rollback();
                    foreach (var e in ctx.ChangeTracker.Entries<Stv>().Where(x => x.State == EntityState.Added).ToList())
                        e.State = EntityState.Detached;
                    ctx.Entry(r).Property(x => x.IDStv).CurrentValue = ctx.Entry(r).Property(x => x.IDStv).OriginalValue;
                    ctx.Entry(r).State = EntityState.Unchanged;
                    string msg = "Račun ID:" + r.ID.ToString();
                    ex.DisplayErrorNoModule(msg, "Preuzimanje IFA U SK");
                }
            }
            return false;
        }

        private void IFAToStvInternal(FenneLiaEntities ctx, Rac r, string fisBr)
        {
            Stv stv = new Stv();
            ctx.Stv.Add(stv);

            stv.IDPod = r.IDPod;
            stv.IDVeza = r.ID;
            stv.VS = r.VS;
            // A negative ValRac overrides the copied VS: an invoice with VS 710 and ValRac -50 is
            // stored with VS 711.
            if (r.ValRac < 0)
                stv.VS = 711;

            stv.RBT = 0;
            stv.DK = 2;
            stv.ITO = 1;
            stv.IDP = 1;

            stv.IDKonto = Cfg.Instance.Cache.Konto_120;

            stv.DatStavke = r.DatIzrade.NullifyDate();
            stv.DatDospijeca = r.DatDospijeca;
            stv.DatObveze = r.DatIsporuke;
            stv.Rok = r.Rok;

            stv.BrojDokumenta = fisBr;
            stv.ISCK = 0;

            stv.IDPartner = r.IDPartner_Racun;
            stv.IDPartnerKorp = r.IDPartner_Racun;

            Partner b = ctx.Partner.Find(r.IDPartner_Racun);

            stv.IDOrg = r.IDOrg;
            stv.IDOKST = 0;
            stv.SEKTOR = b.SEKTOR;
            stv.IDDrz = b.IDDrz;

            Drz drz = ctx.Drz.Find(b.IDDrz);

            // Convert.ToInt32 of the comparison makes IZVOZ 1 when the partner country's DRZKLAS
            // is anything but 10, and 0 when it is 10.
            stv.IZVOZ = Convert.ToInt32(drz.DRZKLAS != 10);
            stv.IDKasa = r.IDKasa;

            stv.NP = r.NP;
            stv.OPK = 0;
            stv.Opis = r.Napomena.TrimToLen(50);

            stv.IDVal = r.IDVal;
            stv.VRK = r.VRK;

            stv.TecSecDat = r.TecSecDat;
            stv.TecSecIzn = r.TecSecIzn;
            stv.TecSecJed = r.TecSecJed;

            stv.TecValDat = r.TecValDat;
            stv.TecValIzn = r.TecValIzn;
            stv.TecValJed = r.TecValJed;

            stv.IznVal = r.ValRac;
            stv.IznPrim = r.PrimRac;
            stv.IznSec = r.SecRac;

            // The balances start equal to the full amounts in each of the three currencies.
            stv.SaldoVal = stv.IznVal;
            stv.SaldoPrim = stv.IznPrim;
            stv.SaldoSec = stv.IznSec;


            stv.SysUser = Cfg.Instance.IDUsr;
            stv.SysTime = DateTime.Now;

            // The first save gives the new Stv its ID, and the second save writes that ID into the
            // invoice's IDStv, so this order matters.
            ctx.SaveChanges();

            r.IDStv = stv.ID;//O osnovu ovog kasnije radim kada hoću u PDF da printam, inače fali legenda

            ctx.SaveChanges();
        }

        #endregion

        #region "RacUlazni"

        public bool UFAToStv(FenneLiaEntities ctx, RacUlazni r)
        {
            // Invoices with IDOK 0 produce no Stv and count as success. TrfRacUFA also skips them
            // before calling this.
            if (r.IDOK == 0)//UFA bez obveze ne evidentira se
                return true;

            using (var trans = ctx.Database.BeginTransaction())
            {
                try
                {
                    UFAToStvInternal(ctx, r);
                    trans.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    foreach (var e in ctx.ChangeTracker.Entries<Stv>().Where(x => x.State == EntityState.Added).ToList())
                        e.State = EntityState.Detached;
                    ctx.Entry(r).Property(x => x.IDStv).CurrentValue = ctx.Entry(r).Property(x => x.IDStv).OriginalValue;
                    ctx.Entry(r).State = EntityState.Unchanged;
                    string msg = "Račun ID:" + r.ID.ToString();
                    ex.DisplayErrorNoModule(msg, "Preuzimanje UFA U SK");
                }
            }
            return false;
        }

        private void UFAToStvInternal(FenneLiaEntities ctx, RacUlazni r)
        {
            // The account is looked up by its Konto1 code on every call, inside the transaction,
            // whereas IFAToStvInternal reads a cached ID from Cfg.
            int idKonto = ctx.Konto.Where(x => x.Konto1 == "220").FirstOrDefault().ID;
            Stv stv = new Stv();
            ctx.Stv.Add(stv);

            stv.IDPod = r.IDPod;
            stv.IDVeza = r.ID;
            stv.VS = r.VS;
            // A negative ValRac replaces VS with 201, as 711 does for issued invoices.
            if (r.ValRac < 0)
                stv.VS = 201;

            stv.RBT = 0;
            stv.DK = 1;
            stv.ITO = 1;
            stv.IDP = 2;

            stv.IDKonto = idKonto;

            stv.DatStavke = r.DatIzrade.NullifyDate();
            stv.DatDospijeca = r.DatDospijeca;
            stv.DatObveze = r.DatIsporuke;
            // Rok is the whole number of days from delivery to due date: delivery on day 1 and due
            // on day 31 of the same month gives 30.
            stv.Rok = (r.DatDospijeca - r.DatIsporuke).Days;

            stv.BrojDokumenta = r.Broj;
            stv.ISCK = 0;

            stv.IDPartner = r.IDPartner;
            stv.IDPartnerKorp = r.IDPartner;

            Partner b = ctx.Partner.Find(r.IDPartner);

            stv.IDOrg = r.IDOrg;
            stv.IDOKST = 0;
            stv.SEKTOR = b.SEKTOR;
            stv.IDDrz = b.IDDrz;

            Drz drz = ctx.Drz.Find(b.IDDrz);

            stv.IZVOZ = Convert.ToInt32(drz.DRZKLAS != 10);
            stv.IDKasa = r.IDKasa;

            // NP is fixed at 3 here, whereas issued invoices copy NP from the invoice.
            stv.NP = 3;
            stv.OPK = 0;
            stv.Opis = r.Napomena.TrimToLen(50);

            stv.IDVal = r.IDVal;
            stv.VRK = r.VRK;

            stv.TecSecDat = r.TecSecDat;
            stv.TecSecIzn = r.TecSecIzn;
            stv.TecSecJed = r.TecSecJed;

            stv.TecValDat = r.TecValDat;
            stv.TecValIzn = r.TecValIzn;
            stv.TecValJed = r.TecValJed;

            stv.IznVal = r.ValRac;
            stv.IznPrim = r.PrimRac;
            stv.IznSec = r.SecRac;

            stv.SaldoVal = stv.IznVal;
            stv.SaldoPrim = stv.IznPrim;
            stv.SaldoSec = stv.IznSec;

            stv.SysUser = Cfg.Instance.IDUsr;
            stv.SysTime = DateTime.Now;

            ctx.SaveChanges();

            r.IDStv = stv.ID;//O osnovu ovog kasnije radim kada hoću u PDF da printam, inače fali legenda
            ctx.SaveChanges();
        }

        /// <summary>
        /// Vrši ulazne fakture UFA (URA) u kartice odnosno otvorene stavke SK
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public bool TrfRacUFA(DateTime from, DateTime to)
        {
            int recordProcessed = 0;

            // Unlike TrfRacIFA, the query has no VS filter: every received invoice of the IDPod in
            // the date range that has no IDStv is loaded.
            FenneLiaEntities ctx = new FenneLiaEntities();

            //Pronalazi racune koje treba proknjižiti
            List<RacUlazni> rac = ctx.RacUlazni
                .Where(r => r.DatIzrade >= from && r.DatIzrade <= to
                            && r.IDPod == Cfg.Instance.IDPod
                            && r.IDStv == null
                 ).ToList();

            foreach (var racun in rac)
            {
                // The duplicate check runs before the IDOK check, and both skip the invoice
                // without raising the event.
                if (ExistStv(ctx, racun.Broj, (int)racun.IDPartner, (DateTime)racun.DatDospijeca))
                    continue;

                if (racun.IDOK == 0)//UFA bez obveze ne evidentira se i ne broji
                    continue;

                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = racun.ID.ToString(), Msg = racun.Broj });

                UFAToStv(ctx, racun);
                recordProcessed++;
            }
            return true;
        }

        #endregion
        #region "Pomoćne"

        /// <summary>
        /// Vraća da li stavka za određeni račun već postoji u knjizi obveza
        /// </summary>
        private bool ExistStv(FenneLiaEntities ctx, string brojDokumenta, int idPartner, DateTime datumObveze)
        {
            // Counts the configured IDPod's Stv rows that have the same document number and
            // partner and whose DatObveze equals the date passed in.
            var r = ctx.Stv.Where(x => x.IDPod == Cfg.Instance.IDPod
                        && x.BrojDokumenta == brojDokumenta
                        && x.IDPartner == idPartner
                        && x.DatObveze == datumObveze
                ).Count();

            return r > 0;
        }



        #endregion

    }
}
