/*
 * Runs the SK closing workflow over Stv items: it builds display queries, filters them for the
 * screen, closes a master item against chosen detail items, and reverses such closings. Zatvori
 * wraps ZatvoriLocal in a transaction; ZatvoriLocal loads tracked Stv entities, lets Calc move the
 * saldos and writes a pair of Ztv rows that share one GUID for each detail. When a detail's
 * SaldoVal reaches zero but its primary or secondary saldo does not, HandleTecajnaRazlika adds a
 * balancing 751/251 item and re-enters ZatvoriLocal. BrisiZatvaranje undoes pairs by GUID: it
 * first removes any linked 751/251 item and then reverses each Ztv row's effect on the saldos and
 * invoice payment marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Enums;
using FenneLia.ModelLocal;

namespace FenneLia.Helper
{
    /// <summary>
    /// Holds no fields of its own, so every method works only on the context and lists it is given,
    /// except GetPovijest and BrisiZatvaranje, which open their own FenneLiaEntities.
    /// </summary>
    class SKHelper
    {
        enum VrstaZatvaranja
        {
            ByMaster = 0,
            ByDetail = 1
        }
        /// <summary>
        /// Maps the VS of a master item to the VS values of items it may be closed against. For
        /// example, 100 gives the eight values 710 to 741, and 711 and 721 share one list. Any
        /// other VS shows an error box and returns an empty list, so a caller filtering with it
        /// gets no rows rather than an exception.
        /// </summary>
        public List<int> GetFilterZatvaranja(int vs)
        {
            List<int> vsToFilter = new List<int>();
            switch (vs)
            {
                case 100:
                    vsToFilter.AddRange(new List<int> { 710, 711, 720, 721, 730, 731, 740, 741 });
                    break;
                case 101:
                    vsToFilter.AddRange(new List<int> { 100 });
                    break;
                case 711:
                case 721:
                    vsToFilter.AddRange(new List<int> { 710, 711, 720, 721, 730, 740 });
                    break;
                case 731:
                    vsToFilter.AddRange(new List<int> { 730 });
                    break;
                case 741:
                    vsToFilter.AddRange(new List<int> { 740 });
                    break;
                case 210:
                    vsToFilter.AddRange(new List<int> { 200, 201, 220, 221, 230, 231, 240, 241 });
                    break;
                case 211:
                    vsToFilter.AddRange(new List<int> { 210 });
                    break;
                case 201:
                case 221:
                    vsToFilter.AddRange(new List<int> { 200, 201, 220, 221, 230, 240 });
                    break;
                case 231:
                    vsToFilter.AddRange(new List<int> { 230 });
                    break;
                case 241:
                    vsToFilter.AddRange(new List<int> { 240 });
                    break;
                default:
                    MessageBox.Show(vs + " se ne može zatvarati!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return vsToFilter;
        }

        /// <summary>
        /// Vrste stavaka po izboru na ekranima SK: plaćanja, storno plaćanja i obavijesti o knjiženju (OK)
        /// </summary>
        public static readonly List<int> VSPlacanje = new List<int> { 100, 210 };
        /// <summary>
        /// These three lists together hold exactly the twelve VS values that GetFilterZatvaranja
        /// accepts, with none repeated, so a VS picked from them always yields a non-empty filter
        /// list.
        /// </summary>
        public static readonly List<int> VSPlacanjeStorno = new List<int> { 101, 211 };
        public static readonly List<int> VSOK = new List<int> { 711, 721, 731, 741, 201, 221, 231, 241 };

        /// <summary>
        /// Stavke SK poduzeća za prikaz u gridovima (StvDisp)
        /// </summary>
        public IQueryable<StvDisp> GetStvDisp(FenneLiaEntities ctx)
        {
            // Left joins keep an Stv row even when it has no VS or NP label, no statement
            // transaction and no linked Rac, and those columns then come back null. The where
            // clause limits rows to the company in Cfg.Instance.IDPod. StvStatus is computed here
            // from the saldo: with IznVal 100, SaldoVal 0 gives Zatvoreno, 100 gives Otvoreno, and
            // 40 gives OtvorenoDijelom. PozivPrim prefers the transaction's value and otherwise,
            // only for VS 710 or 711 with a linked Rac, builds "HR" + Model + " " + Poziv.
            return from s in ctx.Stv
                   join p in ctx.Partner on s.IDPartner equals p.ID
                   join v in ctx.Val on s.IDVal equals v.ID
                   join ovs in ctx.Ozv.Where(o => o.OZN == "VS") on s.VS equals ovs.Vri into gvs
                   from ovs in gvs.DefaultIfEmpty()
                   join onp in ctx.Ozv.Where(o => o.OZN == "NP") on s.NP equals onp.Vri into gnp
                   from onp in gnp.DefaultIfEmpty()
                   join t in ctx.IzvadakTransakcija on (int?)s.ID equals t.IDStv into gt
                   from t in gt.DefaultIfEmpty()
                   join r in ctx.Rac on s.IDVeza equals (int?)r.ID into gr
                   from r in gr.DefaultIfEmpty()
                   where s.IDPod == Cfg.Instance.IDPod
                   select new StvDisp
                   {
                       ID = s.ID,
                       VS = s.VS,
                       VSN = ovs.Naziv,
                       NP = s.NP,
                       NPN = onp.Naziv,
                       IDVeza = s.IDVeza,
                       BrojDokumenta = s.BrojDokumenta,
                       DatStavke = s.DatStavke,
                       DatDospijeca = s.DatDospijeca,
                       DatObveze = s.DatObveze,
                       IDPartner = s.IDPartner,
                       SIFF = p.SIFF,
                       Naziv = p.Naziv,
                       Opis = s.Opis,
                       IDVal = s.IDVal,
                       VALN = v.Kod,
                       TecValIzn = s.TecValIzn,
                       IDP = s.IDP,
                       IznVal = s.IznVal,
                       IznPrim = s.IznPrim,
                       IznSec = s.IznSec,
                       SaldoVal = s.SaldoVal,
                       SaldoPrim = s.SaldoPrim,
                       SaldoSec = s.SaldoSec,
                       IDOKST = s.IDOKST,
                       StvStatus = s.SaldoVal == 0 ? (int)Enums.StvStatus.Zatvoreno : s.SaldoVal == s.IznVal ? (int)Enums.StvStatus.Otvoreno : (int)Enums.StvStatus.OtvorenoDijelom,
                       PozivPlat = t.PozivPlatitelj,
                       PozivPrim = t != null ? t.PozivPrimatelj : (s.VS == 710 || s.VS == 711) && r != null ? "HR" + r.Model + " " + r.Poziv : null,
                       Izvod = s.IzvodBroj
                   };
        }

        /// <summary>
        /// Zbirne uplate (StvGot) za prikaz u gridovima (StvDisp)
        /// </summary>
        public IQueryable<StvDisp> GetStvGotDisp(FenneLiaEntities ctx)
        {
            // Projects StvGot into the same StvDisp shape as GetStvDisp, so both can feed the same
            // grids. There is no Rac join here, so PozivPrim comes only from a matching statement
            // transaction and is null without one.
            return from s in ctx.StvGot
                   join p in ctx.Partner on s.IDPartner equals p.ID
                   join v in ctx.Val on s.IDVal equals v.ID
                   join ovs in ctx.Ozv.Where(o => o.OZN == "VS") on s.VS equals ovs.Vri into gvs
                   from ovs in gvs.DefaultIfEmpty()
                   join onp in ctx.Ozv.Where(o => o.OZN == "NP") on s.NP equals onp.Vri into gnp
                   from onp in gnp.DefaultIfEmpty()
                   join t in ctx.IzvadakTransakcija on (int?)s.ID equals t.IDStvGot into gt
                   from t in gt.DefaultIfEmpty()
                   where s.IDPod == Cfg.Instance.IDPod
                   select new StvDisp
                   {
                       ID = s.ID,
                       VS = s.VS,
                       VSN = ovs.Naziv,
                       NP = s.NP,
                       NPN = onp.Naziv,
                       IDVeza = s.IDVeza,
                       BrojDokumenta = s.BrojDokumenta,
                       DatStavke = s.DatStavke,
                       DatDospijeca = s.DatDospijeca,
                       DatObveze = s.DatObveze,
                       IDPartner = s.IDPartner,
                       SIFF = p.SIFF,
                       Naziv = p.Naziv,
                       Opis = s.Opis,
                       IDVal = s.IDVal,
                       VALN = v.Kod,
                       TecValIzn = s.TecValIzn,
                       IDP = s.IDP,
                       IznVal = s.IznVal,
                       IznPrim = s.IznPrim,
                       IznSec = s.IznSec,
                       SaldoVal = s.SaldoVal,
                       SaldoPrim = s.SaldoPrim,
                       SaldoSec = s.SaldoSec,
                       IDOKST = s.IDOKST,
                       StvStatus = s.SaldoVal == 0 ? (int)Enums.StvStatus.Zatvoreno : s.SaldoVal == s.IznVal ? (int)Enums.StvStatus.Otvoreno : (int)Enums.StvStatus.OtvorenoDijelom,
                       PozivPlat = t.PozivPlatitelj,
                       PozivPrim = t.PozivPrimatelj,
                       Izvod = s.IzvodBroj
                   };
        }

        /// <summary>
        /// Filtar gornje tablice ekrana SK po izboru korisnika
        /// </summary>
        public IQueryable<StvDisp> FilterStvDisp(IQueryable<StvDisp> q, DateTime from, DateTime to, string brojIzvoda, object partner,
            bool otvorene, bool zatvorene, bool kupci, bool dobavljaci, List<int> vs)
        {
            // A statement number that parses as an int replaces the date range entirely, so from
            // and to are ignored in that case.
            int izvod;
            if (int.TryParse(brojIzvoda, out izvod))
            {
                q = q.Where(x => x.Izvod == izvod);
            }
            else
            {
                // The upper bound is the start of the day after to, so items at any time on the
                // last day are included even when to carries a time of day.
                DateTime toNext = to.Date.AddDays(1);
                q = q.Where(x => x.DatStavke >= from && x.DatStavke < toNext);
            }
            // Any partner value that is not a Partner, such as null or a placeholder item, leaves
            // the partner filter off.
            if (partner is Partner)
            {
                int idPartner = ((Partner)partner).ID;
                q = q.Where(x => x.IDPartner == idPartner);
            }
            if (!otvorene) q = q.Where(x => x.IDOKST != (int)StvStatus.Otvoreno);
            if (!zatvorene) q = q.Where(x => x.IDOKST != (int)StvStatus.Zatvoreno);
            // Hiding customers keeps only VS below 100 or from 200 up to 699. This removes 100 to
            // 199 and everything from 700 up.
            if (!kupci) q = q.Where(x => x.VS < 100 || x.VS >= 200 && x.VS < 700);
            // Hiding suppliers removes VS 200 to 299.
            if (!dobavljaci) q = q.Where(x => x.VS < 200 || x.VS >= 300);
            // A null list means no VS filter. An empty list matches nothing.
            if (vs != null) q = q.Where(x => vs.Contains(x.VS));
            return q.OrderBy(x => x.DatStavke).ThenBy(x => x.ID);
        }

        /// <summary>
        /// Zatvaranja u kojima stavka sudjeluje kao gornja ili kao zatvorena stavka
        /// </summary>
        public List<SKHistItem> GetPovijest(int idStv)
        {
            // Only MASTER_VEZA rows are read, so each closing pair appears once, whether the item
            // was the master or the closed detail. The inner joins drop any row whose Stv or
            // currency cannot be found.
            var ctx = new FenneLiaEntities();
            return (from z in ctx.Ztv
                    join s1 in ctx.Stv on z.IDStv equals s1.ID
                    join s2 in ctx.Stv on z.IDStvVeza equals s2.ID
                    join v1 in ctx.Val on s1.IDVal equals v1.ID
                    join v2 in ctx.Val on s2.IDVal equals v2.ID
                    join o1 in ctx.Ozv.Where(o => o.OZN == "VS") on s1.VS equals o1.Vri into g1
                    from o1 in g1.DefaultIfEmpty()
                    join o2 in ctx.Ozv.Where(o => o.OZN == "VS") on s2.VS equals o2.Vri into g2
                    from o2 in g2.DefaultIfEmpty()
                    where (z.IDStv == idStv || z.IDStvVeza == idStv) && z.IZAP == (int)IZAP.MASTER_VEZA
                    orderby z.DatumZatvaranja, z.ID
                    select new SKHistItem
                    {
                        IDStv = z.IDStv,
                        VS1 = s1.VS,
                        VSN1 = o1.Naziv,
                        IDStvVeza = z.IDStvVeza,
                        VS2 = s2.VS,
                        VSN2 = o2.Naziv,
                        DatumZatvaranja = z.DatumZatvaranja,
                        IZAP = z.IZAP,
                        IADD = z.IADD,
                        IznVal = z.IznVal,
                        VALN1 = v1.Kod,
                        IznStv = z.IznStv,
                        VALN2 = v2.Kod,
                        IznPrim = z.IznPrim,
                        IznSec = z.IznSec,
                        GUID = z.GUID
                    }).ToList();
        }

        /// <summary>
        /// Everything ZatvoriLocal saves, including the nested exchange-difference closings and the
        /// invoice payment marks, runs inside this one transaction. A failure rolls all of it back,
        /// shows the message and returns false.
        /// </summary>
        public bool Zatvori(StvDisp master, BindingList<FenneLia.ModelLocal.StvDisp> stvList, BindingList<SKItem> listaZatvaranja)
        {
            using (var ctx = new FenneLiaEntities())
            {
                using (var tr = ctx.Database.BeginTransaction())
                {
                    try
                    {
                        ZatvoriLocal(master, stvList, listaZatvaranja, ctx);
                        tr.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        tr.Rollback();
                        MessageBox.Show(CALNELIA.Utility.Util.ExceptionMessage(ex), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return false;
        }

        void ZatvoriLocal(StvDisp master, BindingList<StvDisp> stvList, BindingList<SKItem> listaZatvaranja, FenneLiaEntities ctx)
        {
            // Every entity is loaded through the same context. This lets Calc change saldos on
            // tracked objects that the later SaveChanges calls persist.
            var skList = GetIDList(stvList);
            Stv vsbr = ctx.Stv.Find(master.ID);
            List<Stv> skdg = new List<Stv>();
            foreach (var sid in skList)
            {
                skdg.Add(ctx.Stv.Find(sid));
            }
            foreach (var det in skdg)
            {
                // Details that are already settled, or that have a zero amount to close, are
                // skipped. The exception is a 751/251 master, because Calc replaces the amounts
                // for it anyway.
                if (det.SaldoVal == 0 && !IsTecRaz(vsbr))
                {
                    continue;
                }
                // The row is looked up by ID in listaZatvaranja, so the caller must supply one
                // SKItem per selected detail.
                SKItem skItem = listaZatvaranja.Where(x => x.ID == det.ID).FirstOrDefault();
                if (skItem.IznInValForClose == 0 && !IsTecRaz(vsbr))
                {
                    continue;
                }
                // Each detail gets two rows that share newGuid. The MASTER_VEZA row links master
                // to detail with IADD taken from their IDP sides, and the VEZA row links master to
                // itself with IADD -1. BrisiZatvaranje later finds both rows through this GUID.
                Ztv zvsbr = new Ztv();
                Ztv zdg = new Ztv();
                Guid newGuid = Guid.NewGuid();
                zvsbr.IDStv = vsbr.ID;
                zvsbr.IDStvVeza = det.ID;
                zvsbr.IZAP = (int)Enums.IZAP.MASTER_VEZA;
                zvsbr.IADD = DetermineIADD(vsbr, det);
                zvsbr.GUID = newGuid;

                zdg.IDStv = vsbr.ID;
                zdg.IDStvVeza = vsbr.ID;
                zdg.IZAP = (int)Enums.IZAP.VEZA;
                zdg.IADD = -1;
                zdg.GUID = newGuid;
                if (Calc(zvsbr, zdg, vsbr, det, skItem))
                {
                    // ako je detail povezan s racunom, onda mu set PLACENO 
                    if (det.SaldoVal == 0 && (det.SaldoPrim != 0 || det.SaldoSec != 0))
                    {
                        HandleTecajnaRazlika(vsbr, det, ctx);
                    }
                    // Once a 710 detail is fully closed, the linked outgoing invoice is marked
                    // paid. The VS 200 case below does the same for incoming invoices, and
                    // SkiniOznakuPlacanja reverses both marks.
                    if (det.VS == 710 && det.IDOKST == (int)Enums.StvStatus.Zatvoreno)
                    {
                        Rac r = ctx.Rac.Find(det.IDVeza);
                        if (r != null)
                        {
                            r.PLASTS = (int)Enums.PLASTS.Placen;
                        }
                    }
                    if (det.VS == 200
                        && det.IDOKST == (int)Enums.StvStatus.Zatvoreno)
                    {
                        RacUlazni r = ctx.RacUlazni.Find(det.IDVeza);
                        if (r != null)
                        {
                            r.PLASTS = (int)Enums.PLASTS.Placen;
                        }
                    }
                    ArrangeZat(zvsbr);
                    ArrangeZat(zdg);
                    ctx.Ztv.AddRange(new List<Ztv> { zvsbr, zdg });
                    // Saving inside the loop keeps the database in step after each pair. A nested
                    // HandleTecajnaRazlika call also saves on this context.
                    ctx.SaveChanges();
                }
            }

            // The caller's display rows and master are refreshed from the updated entities so the
            // grids show the new saldos without a reload.
            foreach (var det in skdg)
            {
                var m = stvList.Where(x => x.ID == det.ID).FirstOrDefault();
                m.SetSaldo(det);
            }

            master.SetSaldo(vsbr);
        }

        /// <summary>
        /// Returns false without changing anything when the master is already Zatvoreno, unless it
        /// is a 751/251 item. The master's currency amount izn and the detail's currency amount
        /// izn6 are kept apart, and the secondary amount is split by each side's rate: with iznHRK
        /// 10.00 and TecSecIzn 3, 3.333 rounds to 3.33, and midpoints such as 0.125 round away from
        /// zero to 0.13.
        /// </summary>
        bool Calc(Ztv z1, Ztv z2, Stv m, Stv d, SKItem dItem)
        {
            if (m.IDOKST == (int)StvStatus.Zatvoreno && !IsTecRaz(m))
            { return false; }
            decimal izn = dItem.IznInMasterValForClose;
            decimal
            izn6 = dItem.IznInValForClose;
            decimal
            iznHRK = dItem.IznInHRKValForClose;
            decimal
            iznSec = Math.Round(iznHRK / m.TecSecIzn, 2, MidpointRounding.AwayFromZero);
            decimal
            iznSec6 = Math.Round(iznHRK / d.TecSecIzn, 2, MidpointRounding.AwayFromZero);

            // A negative master flips the sign of every amount, so a master with IznVal -100
            // closed for 40 still moves its SaldoVal toward zero.
            if (m.IznVal < 0)
            {
                izn *= -1;
                izn6 *= -1;
                iznHRK *= -1;
                iznSec *= -1;
                iznSec6 *= -1;
            }

            // For a 751/251 master, no currency amount moves. Only its remaining primary and
            // secondary saldo is carried over, which is how the leftover difference on the detail
            // gets cleared.
            if (IsTecRaz(m))
            {
                izn = 0;
                izn6 = 0;
                iznHRK = m.SaldoPrim;
                iznSec = m.SaldoSec;
                iznSec6 = m.SaldoSec;
            }

            #region ZAPISIVANJE IZNOSA U ZTV
            //dg
            z1.IznStv = izn6;
            z1.IznVal = izn;
            z1.IznPrim = iznHRK;
            z1.IznSec = iznSec6;

            // The detail's saldo moves by the amount times the IADD from DetermineIADD. Reversal
            // in BrisiZatvaranjeLocal subtracts exactly this product.
            d.SaldoVal += izn6 * z1.IADD;
            d.SaldoPrim += iznHRK * z1.IADD;
            d.SaldoSec += iznSec6 * z1.IADD;

            //vsbr
            z2.IznStv = izn;
            z2.IznVal = izn;
            z2.IznPrim = iznHRK;
            z2.IznSec = iznSec;
            // z2.IADD is -1, so a master with SaldoVal 100 closed for 40 drops to 60.
            m.SaldoVal += izn * z2.IADD;
            m.SaldoPrim += iznHRK * z2.IADD;
            m.SaldoSec += iznSec * z2.IADD;
            #endregion

            // Status is only ever set to Zatvoreno here. Reopening happens in
            // BrisiZatvaranjeLocal.
            if (m.SaldoVal == 0) { m.IDOKST = (int)Enums.StvStatus.Zatvoreno; }
            if (d.SaldoVal == 0) { d.IDOKST = (int)Enums.StvStatus.Zatvoreno; }
            return true;
        }

        /// <summary>
        /// The query takes every Ztv row with the selected item's IDStv and GUID, which covers both
        /// rows of the pair. All changes are written by the single SaveChanges at the end, so
        /// nothing is stored if an exception occurs during the loop.
        /// </summary>
        public void BrisiZatvaranje(List<SKHistItem> items)
        {
            var ctx = new FenneLiaEntities();
            foreach (var item in items)
            {
                if (item.Checked)
                {
                    
                    var ztvList = ctx.Ztv.Where(z => z.IDStv == item.IDStv && z.GUID == item.GUID).ToList<Ztv>();
                    // Linked 751/251 items are removed before the pair itself, while the saldo
                    // they settled is still found through their own Ztv rows.
                    DelTecRaz(ztvList, ctx);
                    BrisiZatvaranjeLocal(ztvList, ctx);
                }
            }
            ctx.SaveChanges();
        }

        void DelTecRazNew(List<Ztv> ztvList, FenneLiaEntities ctx)
        {
            foreach (var z in ztvList)
            {
                var s = ctx.Stv.Find(z.IDStvVeza);
                if (IsTecRazEligible(s))
                {
                    var q = ctx.Ztv.Join(ctx.Stv, z1 => z1.IDStv, s1 => s1.ID, (z1, s1) => new { z1, s1 })
                        .Where(h => h.z1.IDStvVeza == s.ID && h.z1.IZAP == (int)IZAP.MASTER_VEZA &&
                        (h.s1.VS == 751 || h.s1.VS == 251)).Select(h => h.z1);
                    if (q.Count() > 0)
                    {
                        if (q.Count() > 1) { MessageBox.Show("Više tečajnih razlika?"); }

                        int idStv = q.First().IDStv;
                        ctx.Ztv.RemoveRange(ctx.Ztv.Where(x => x.IDStv == idStv).ToList());
                        ctx.Stv.Remove(ctx.Stv.Find(idStv));
                    }
                }
            }
        }

        /// <summary>
        /// For each row, the item on the IDStvVeza side is checked. When it is an eligible 710 or
        /// 200 item, this looks for MASTER_VEZA rows where a 751/251 item was closed against it.
        /// When more than one exists it warns but handles only the first. Every Ztv row of that
        /// item is reversed through the display-aware overload with an empty list, and then the
        /// item itself is removed.
        /// </summary>
        void DelTecRaz(List<Ztv> ztvList, FenneLiaEntities ctx)
        {
            foreach (var z in ztvList)
            {
                var s = ctx.Stv.Find(z.IDStvVeza);
                if (IsTecRazEligible(s))
                {
                    var q = ctx.Ztv.Join(ctx.Stv, z1 => z1.IDStv, s1 => s1.ID, (z1, s1) => new { z1, s1 })
                        .Where(h => h.z1.IDStvVeza == s.ID && h.z1.IZAP == (int)IZAP.MASTER_VEZA &&
                        (h.s1.VS == 751 || h.s1.VS == 251)).Select(h => h.z1);
                    if (q.Count() > 0)
                    {
                        if (q.Count() > 1) { MessageBox.Show("Više tečajnih razlika?"); }

                        int idStv = q.First().IDStv;
                        BrisiZatvaranjeLocal(new StvDisp { ID = idStv }, ctx.Ztv.Where(x => x.IDStv == idStv).ToList(), ctx, new BindingList<StvDisp>());
                        ctx.Stv.Remove(ctx.Stv.Find(idStv));
                    }
                }
            }
        }
        /// <summary>
        /// Applies the opposite of Calc: subtracting IADD times the stored amount. For the VEZA
        /// row, IADD -1 adds IznStv back to the master. For the MASTER_VEZA row, the detail gets
        /// its closed amount back.
        /// </summary>
        void BrisiZatvaranjeLocal(List<Ztv> ztv, FenneLiaEntities ctx)
        {
            foreach (var z in ztv)
            {
                var dg = ctx.Stv.Find(z.IDStvVeza);
                dg.SaldoVal += z.IADD * -1 * z.IznStv;
                dg.SaldoPrim += (Decimal)z.IADD * -1 * z.IznPrim;
                dg.SaldoSec += (Decimal)z.IADD * -1 * z.IznSec;
                // Any non-zero currency saldo reopens the item as Otvoreno, even when only part of
                // it was closed, and clears the paid mark on its invoice. A saldo that returns to
                // zero keeps its status.
                if (dg.SaldoVal != 0)
                {
                    dg.IDOKST = (int)Enums.StvStatus.Otvoreno;
                    SkiniOznakuPlacanja(dg, ctx);
                }
                ctx.Ztv.Remove(z);
            }
        }

        /// <summary>
        /// Only VS 710 and 200 carry invoice links here. A missing Rac or RacUlazni is ignored.
        /// </summary>
        void SkiniOznakuPlacanja(Stv s, FenneLiaEntities ctx)
        {
            if (s.VS == 710)
            {
                Rac r = ctx.Rac.Find(s.IDVeza);
                if (r != null)
                {
                    r.PLASTS = (int)Enums.PLASTS.NijePlacen;
                }
            }
            if (s.VS == 200)
            {
                RacUlazni ru = ctx.RacUlazni.Find(s.IDVeza);
                if (ru != null)
                {
                    ru.PLASTS = (int)Enums.PLASTS.NijePlacen;
                }
            }
        }

        /// <summary>
        /// Performs the same reversal as the other overload, and also copies the new saldos onto a
        /// matching display row and onto master, so a screen holding those objects stays current
        /// without a reload.
        /// </summary>
        void BrisiZatvaranjeLocal(StvDisp master, List<Ztv> ztv, FenneLiaEntities ctx, BindingList<StvDisp> stvList)
        {
            foreach (var z in ztv)
            {
                var dg = ctx.Stv.Find(z.IDStvVeza);
                dg.SaldoVal += z.IADD * -1 * z.IznStv;
                dg.SaldoPrim += (Decimal)z.IADD * -1 * z.IznPrim;
                dg.SaldoSec += (Decimal)z.IADD * -1 * z.IznSec;
                if (dg.ID == master.ID)
                {
                    master.SaldoVal = dg.SaldoVal;
                }
                if (dg.SaldoVal != 0)
                {
                    dg.IDOKST = (int)Enums.StvStatus.Otvoreno;
                    SkiniOznakuPlacanja(dg, ctx);
                }

                var dgOld = stvList.Where(x => x.ID == dg.ID).FirstOrDefault();
                if (dgOld != null)
                {
                    dgOld.SetSaldo(dg);
                }

                //update master
                if (master.ID == dg.ID)
                {
                    master.SetSaldo(dg);
                }
                ctx.Ztv.Remove(z);
            }
        }

        /// <summary>
        /// DatumZatvaranja takes the current time after it passes through Util.NullifyDate. SysTime
        /// keeps the full current time, and SysUser comes from Cfg.Instance.IDUsr.
        /// </summary>
        void ArrangeZat(Ztv z)
        {
            z.DatumZatvaranja = CALNELIA.Utility.Util.NullifyDate(DateTime.Now);
            z.SysTime = DateTime.Now;
            z.SysUser = Cfg.Instance.IDUsr;
        }

        bool IsTecRaz(Stv s)
        {
            return (s.VS == 751 || s.VS == 251);
        }

        /// <summary>
        /// Only a 710 customer item on the Duguje side, or a 200 supplier item on the Potrazuje
        /// side, can get a balancing 751/251 item.
        /// </summary>
        bool IsTecRazEligible(Stv d)
        {
            bool vsVal = d.VS == 710 && d.DK == (int)DK.Kupac && d.IDP == (int)IDP.Duguje;
            bool dg = d.VS == 200 && d.DK == (int)DK.Dobavljac && d.IDP == (int)IDP.Potrazuje;
            if (!(vsVal || dg)) { return false; }
            return true;
        }

        /// <summary>
        /// Builds the balancing item from a non-tracked copy of d, so that changing the copy leaves
        /// the tracked d untouched. The copy's remaining primary and secondary saldo is negated,
        /// for example 0.50 becomes -0.50, and it has no currency amount. The copy is added and
        /// saved, then closed against d through ZatvoriLocal. The SKItem with zeros exists only
        /// because ZatvoriLocal looks one up by ID, and Calc replaces those amounts for a 751/251
        /// master.
        /// </summary>
        void HandleTecajnaRazlika(Stv m, Stv d, FenneLiaEntities ctx)
        {
            if (!IsTecRazEligible(d)) { return; }
            var s = ctx.Stv.AsNoTracking().FirstOrDefault(x => x.ID == d.ID);

            if (s.VS == 710)
            {
                s.VS = 751; s.DK = (int)DK.Kupac;
            }
            else
            {
                s.VS = 251; s.DK = (int)DK.Dobavljac;
            }
            s.IznVal = 0;

            s.IznPrim = 0 - d.SaldoPrim;
            s.IznSec = 0 - d.SaldoSec;

            s.SaldoVal = 0;
            s.SaldoPrim = s.IznPrim;
            s.SaldoSec = s.IznSec;

            // With IznVal 0, CalcITO returns Odobrenje. CalcIDP gives Duguje for 751 and Potrazuje
            // for a supplier's 251.
            s.ITO = (int)CalcITO(s);
            s.IDP = (int)CalcIDP(s);
            s.IDOKST = (int)StvStatus.Zatvoreno;
            // The new item takes the later of the master's and the detail's dates, so it never
            // predates either side of the closing.
            s.DatDospijeca = GetGreater(m.DatDospijeca, d.DatDospijeca);
            s.DatStavke = GetGreater(m.DatStavke, d.DatStavke);
            s.DatObveze = GetGreater(m.DatObveze, d.DatObveze);

            s.Rok = 0;
            s.BrojDokumenta = d.ID.ToString();
            s.OPK = (int)OPK.TecajnaRazlika;
            s.IDKasa = null;
            s.Opis = "Tečajna razlika";
            s.SysUser = Cfg.Instance.IDUsr;
            s.SysTime = DateTime.Now;
            ctx.Stv.Add(s);
            ctx.SaveChanges();
            BindingList<SKItem> l = new BindingList<SKItem>();
            l.Add(new SKItem
            {
                ID = d.ID,
                IznInHRKValForClose = 0,
                IznInMasterValForClose = 0,
                IznInValForClose = 0
            });
            ZatvoriLocal(StvDisp.FromStv(s), new BindingList<StvDisp> { StvDisp.FromStv(d) }, l, ctx);
        }

        DateTime GetGreater(DateTime d1, DateTime d2)
        {
            if (d1 > d2)
            {
                return d1;
            }
            return d2;
        }
        decimal Round(decimal d)
        {
            return Math.Round(Convert.ToDecimal((d / (decimal)1.00)), 2, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Equal IDP sides give JEDNAKE_STRANE and any difference gives RAZLICITE_STRANE. Calc
        /// multiplies the detail's saldo change by this value.
        /// </summary>
        public int DetermineIADD(int idp1, int idp2)
        {
            if (idp1 == idp2)
            { return (int)Enums.IADD.JEDNAKE_STRANE; }
            return (int)Enums.IADD.RAZLICITE_STRANE;
        }
        int DetermineIADD(Stv vsbr, Stv veza)
        {
            return DetermineIADD(vsbr.IDP, veza.IDP);
        }

        /// <summary>
        /// Keeps the order and any duplicate IDs of the list. ZatvoriLocal then loads and processes
        /// the IDs in this order.
        /// </summary>
        List<int> GetIDList(BindingList<StvDisp> stvList)
        {
            var skList = new List<int>();
            foreach (var item in stvList)
            {
                skList.Add(item.ID);
            }
            return skList;
        }
        /// <summary>
        /// The secondary values are derived from the already rounded primary ones: IznVal 10 at
        /// TecValIzn 7.5 gives IznPrim 75.00, and at TecSecIzn 3 gives IznSec 25.00. Math.Round
        /// without a mode rounds midpoints to even.
        /// </summary>
        public void CalcIznos(Stv s)
        {
            s.IznPrim = Math.Round(s.IznVal * s.TecValIzn, 2);
            s.IznSec = Math.Round(s.IznPrim / s.TecSecIzn, 2);
            s.SaldoPrim = Math.Round(s.SaldoVal * s.TecValIzn, 2);
            s.SaldoSec = Math.Round(s.SaldoPrim / s.TecSecIzn, 2);
        }
        /// <summary>
        /// Only two states result from this: any non-zero currency saldo counts as Otvoreno, and
        /// there is no partial status.
        /// </summary>
        public Enums.StvStatus CalcIDOKST(Stv s)
        {
            if (s.SaldoVal != 0)
            { return Enums.StvStatus.Otvoreno; }
            return Enums.StvStatus.Zatvoreno;
        }
        /// <summary>
        /// A supplier item is chosen by DK and the rest go through the customer list. VS 295 and
        /// 795 only warn and default to Potrazuje, and any VS not listed throws, so a new VS must
        /// be added here before it can be saved through HandleTecajnaRazlika.
        /// </summary>
        public Enums.IDP CalcIDP(Stv s)
        {
            Enums.IDP res = IDP.Potrazuje;
            if (s.DK == (int)DK.Dobavljac)
            {
                switch (s.VS)
                {
                    case 210:
                    case 211:
                        res = IDP.Duguje;
                        break;
                    case 200:
                    case 201:
                    case 220:
                    case 221:
                    case 230:
                    case 231:
                    case 240:
                    case 241:
                    case 251:
                    case 271:
                    case 296:
                        res = IDP.Potrazuje;
                        break;
                    case 295:
                        MessageBox.Show("Duguje/Potrazuje" + s.VS + "???");
                        res = IDP.Potrazuje;
                        break;
                    default:
                        throw new Exception(s.VS + " nije podržan!");
                }
            }
            else
            {
                switch (s.VS)
                {
                    case 710:
                    case 711:
                    case 720:
                    case 721:
                    case 730:
                    case 731:
                    case 740:
                    case 741:
                    case 751:
                    case 771:
                        res = IDP.Duguje;
                        break;
                    case 100:
                    case 101:
                    case 796:
                        res = IDP.Potrazuje;
                        break;
                    case 795:
                        MessageBox.Show("Duguje/Potrazuje" + s.VS + "???");
                        res = IDP.Potrazuje;
                        break;
                    default:
                        throw new Exception(s.VS + " nije podržan!");
                }
            }
            return res;
        }
        /// <summary>
        /// Only a positive IznVal gives Terecenje. Zero and negative amounts give Odobrenje.
        /// </summary>
        public Enums.ITO CalcITO(Stv s)
        {
            if (Convert.ToDecimal(s.IznVal) > 0)
            { return Enums.ITO.Terecenje; }
            return Enums.ITO.Odobrenje;
        }
    }

}
