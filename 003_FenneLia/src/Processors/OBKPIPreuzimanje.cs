/*
 * Copies issued invoices (Rac) and received invoices (RacUlazni) into a KPI book as KpiDet rows,
 * one per invoice, and links each invoice back through its IDKpiDet. The Trf methods select
 * unlinked invoices of the configured IDPod created within the inclusive range from..to. For each
 * invoice they raise RecoredProcessed and then call IFAToKpi or UFAToKpi with one shared context.
 * Each invoice gets its own transaction, and a failure is undone both in the database and in the
 * context's tracked state.
 */
using System;
using System.Linq;
using System.Data.Entity;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Helper;
using CALNELIA.Utility;

namespace FenneLia.Processors
{
    class OBKPIPreuzimanje
    {
        public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);

        /// <summary>
        /// Raised before each invoice is transferred, carrying its ID and a label: the fiscal
        /// number for issued invoices, Broj for received ones.
        /// </summary>
        public event ProcessEventHandler RecoredProcessed;

        /// <summary>
        /// Only issued invoices with VS 710 or 711 are taken. IFAToKpi's result is not checked, so
        /// _numOK counts attempts and the method returns true in every case.
        /// </summary>
        public bool TrfRacIFAToKpi(DateTime from, DateTime to, int idKpi)
        {
            int _numOK = 0;
            // This one context serves every invoice in the loop, so anything a failed invoice
            // leaves tracked would be saved by the next invoice's SaveChanges.
            var ctx = new FenneLiaEntities();

            var list = ctx.Rac.Where(r => r.DatIzrade >= from &&
                r.DatIzrade <= to &&
                r.IDPod == Cfg.Instance.IDPod &&
                r.IDKpiDet == null &&
                (r.VS == 710 || r.VS == 711)
                ).ToList();

            foreach (var r in list)
            {
                string msg = RacHelper.FisBr(r);
                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = r.ID.ToString(), Msg = msg});

                IFAToKpi(ctx, r, msg, idKpi);
                _numOK += 1;
            }

            return true;
        }

        public bool IFAToKpi(FenneLiaEntities ctx, Rac r, string fisBr, int idKpi)
        {
            using (var tran = ctx.Database.BeginTransaction())
            {
                try
                {
                    IFAToKpiInternal(ctx, r, fisBr, idKpi);
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    // After rollback the tracked invoice still holds the ID of the rolled-back
                    // KpiDet. Restoring the original value keeps a later SaveChanges from writing
                    // that link.
                    ctx.Entry(r).Property(x => x.IDKpiDet).CurrentValue = ctx.Entry(r).Property(x => x.IDKpiDet).OriginalValue;
                    // Removes the unsaved KpiDet so the next invoice does not insert it again.
                    DetachPendingKpiDet(ctx);
                    string msg = "Račun ID:" + r.ID.ToString();
                    Util.DisplayErrorNoModule(ex, msg, "Preuzimanje IFA U KPI");
                    return false;
                }
            }
        }

        private void IFAToKpiInternal(FenneLiaEntities ctx, Rac r, string fisBr, int idKpi)
        {
            // Issued invoices fill the receipt (Prim) columns, zero the expense (Izd) columns and
            // use KPITip 1.
            KpiDet det = new KpiDet();
            ctx.KpiDet.Add(det);
            det.IDKpi = idKpi;
            det.IDOK = 0;
            det.IDRac = r.ID;
            det.IDRacUlazni = null;
            det.IzdCl33 = 0;
            det.IzdGot = 0;
            det.IzdNar = 0;
            det.IzdPdv = 0;
            det.IzdTra = 0;
            det.IzdUkupno = 0;
            det.KPITip = 1;
            det.Temeljnica = Util.TrimToLen(fisBr, 50);

            string strVS = "";
            // If no Ozv row matches, strVS stays empty and Opis starts with a space.
            Ozv vs = ctx.Ozv.Where(x => x.OZN == "VS" && x.Vri == r.VS).FirstOrDefault();
            if (vs != null)
                strVS = vs.Naziv;
            string strPartner = "";
            Partner p = ctx.Partner.Where(x => x.ID == r.IDPartner_Isporuka).FirstOrDefault();
            if (p != null)
                strPartner = p.OIB + " " + p.Naziv + ", " + p.Mjesto;

            det.Opis = Util.TrimToLen(strVS + " " + strPartner, 100);

            det.Nadnevak = r.DatIsporuke;

            // Both sums run as separate queries over the invoice lines. With no lines, EF's Sum on
            // a non-nullable decimal throws, which IFAToKpi catches and reports.
            decimal primKnj = ctx.RacDet.Where(x => x.IDRac == r.ID).Sum(x => x.PrimRac);
            decimal primPdv = ctx.RacDet.Where(x => x.IDRac == r.ID).Sum(x => x.PrimPor);

            det.PrimNar = 0;
            det.PrimGot = 0;
            det.PrimTra = 0;

            if (PonudaToRacun.Is_Gotovinski(r))
                det.PrimGot = primKnj;
            else
                det.PrimTra = primKnj;

            det.PrimPdv = primPdv;

            // PrimUkupno is gross minus VAT. For line sums PrimRac 125 and PrimPor 25 it is 125 +
            // 0 + 0 - 25 = 100.
            det.PrimUkupno = det.PrimGot + det.PrimTra + det.PrimNar - det.PrimPdv;
            // This first save makes the database assign det.ID before it is copied to the invoice.
            // The second save stores the link and the audit fields, and both run inside the
            // caller's transaction.
            ctx.SaveChanges();

            r.IDKpiDet = det.ID;

            det.SysTime = DateTime.Now;
            det.SysUser = Cfg.Instance.IDUsr;

            ctx.SaveChanges();
        }

        public bool UFAToKpi(FenneLiaEntities ctx, RacUlazni r, int idKpi)
        {
            // Received invoices with IDOK 0 are skipped as a success, without opening a
            // transaction.
            if (r.IDOK == 0) return true;

            using (var tran = ctx.Database.BeginTransaction())
            {
                try
                {
                    UFAToKpiInternal(ctx, r, idKpi);
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    ctx.Entry(r).Property(x => x.IDKpiDet).CurrentValue = ctx.Entry(r).Property(x => x.IDKpiDet).OriginalValue;
                    DetachPendingKpiDet(ctx);
                    string msg = "Račun ID:" + r.ID.ToString();
                    Util.DisplayErrorNoModule(ex, msg, "Preuzimanje UFA U KPI");
                    return false;
                }
            }
        }

        private void UFAToKpiInternal(FenneLiaEntities ctx, RacUlazni r, int idKpi)
        {
            // Mirrors IFAToKpiInternal for the expense side: KPITip 2, the Prim columns zeroed,
            // and Temeljnica taken from r.Broj.
            KpiDet det = new KpiDet();
            ctx.KpiDet.Add(det);
            det.IDKpi = idKpi;
            det.IDOK = 0;
            det.IDRac = null;
            det.IDRacUlazni = r.ID;
            det.PrimGot = 0;
            det.PrimNar = 0;
            det.PrimPdv = 0;
            det.PrimTra = 0;
            det.PrimUkupno = 0;
            det.KPITip = 2;
            det.Temeljnica = Util.TrimToLen(r.Broj, 50);

            string strVS = "";
            Ozv vs = ctx.Ozv.Where(x => x.OZN == "VS" && x.Vri == r.VS).FirstOrDefault();
            if (vs != null)
                strVS = vs.Naziv;
            string strPartner = "";
            Partner p = ctx.Partner.Where(x => x.ID == r.IDPartner).FirstOrDefault();
            if (p != null)
                strPartner = p.OIB + " " + p.Naziv + ", " + p.Mjesto;

            det.Opis = Util.TrimToLen(strVS + " " + strPartner, 100);

            det.Nadnevak = r.DatIsporuke;

            decimal primKnj = ctx.RacUlazniDet.Where(x => x.IDRacUlazni == r.ID).Sum(x => x.PrimRac);
            decimal primPdv = ctx.RacUlazniDet.Where(x => x.IDRacUlazni == r.ID).Sum(x => x.PrimPor);

            det.IzdCl33 = 0;
            det.IzdNar = 0;
            det.IzdGot = 0;
            det.IzdTra = 0;

            // The same line total goes to IzdGot for cash invoices and to IzdTra otherwise.
            if (IsGotovinski(r))
                det.IzdGot = primKnj;
            else
                det.IzdTra = primKnj;

            det.IzdPdv = primPdv;

            // For sums 250 and 50 this gives 0 + 250 + 0 + 0 - 50 = 200.
            det.IzdUkupno = det.IzdCl33 + det.IzdGot + det.IzdTra + det.IzdNar - det.IzdPdv;
            ctx.SaveChanges();

            r.IDKpiDet = det.ID;

            det.SysTime = DateTime.Now;
            det.SysUser = Cfg.Instance.IDUsr;

            ctx.SaveChanges();
        }

        /// <summary>
        /// Detaches every KpiDet in the context that is Added or Modified, not only the failed one.
        /// A detached Added entity is left out of later SaveChanges calls.
        /// </summary>
        private void DetachPendingKpiDet(FenneLiaEntities ctx)
        {
            foreach (var e in ctx.ChangeTracker.Entries<KpiDet>().Where(x => x.State == EntityState.Added || x.State == EntityState.Modified).ToList())
                e.State = EntityState.Detached;
        }

        private bool IsGotovinski(RacUlazni r)
        {
            // NP values 0, 1 and 2 count as cash, and every other value is booked as transfer.
            return r.NP == 0 || r.NP == 1 || r.NP == 2;
        }

        /// <summary>
        /// Unlike the issued-invoice transfer, this applies no VS filter. Invoices skipped for IDOK
        /// 0 are neither announced nor counted.
        /// </summary>
        public bool TrfRacUFAToKpi(DateTime from, DateTime to, int idKpi)
        {
            int _numOK = 0;
            var ctx = new FenneLiaEntities();

            var list = ctx.RacUlazni.Where(r => r.DatIzrade >= from &&
                r.DatIzrade <= to &&
                r.IDPod == Cfg.Instance.IDPod &&
                r.IDKpiDet == null
                ).ToList();

            foreach (var r in list)
            {
                if (r.IDOK == 0) continue; //UFA bez obveze se ne preuzima i ne broji

                if (RecoredProcessed != null)
                    RecoredProcessed(this, new ProcessEventArgs() { ID = r.ID.ToString(), Msg = r.Broj });

                UFAToKpi(ctx, r, idKpi);
                _numOK += 1;
            }

            return true;
        }

    }
}
