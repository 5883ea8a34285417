using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Processors
{
    /// <summary>
    /// Automatsko zatvaranje stavaka SK: pronalazi stavku koju uplata zatvara i zatvara parove
    /// </summary>
    class SKAutoZatvaranje
    {
        SKHelper skHlp = new SKHelper();

        /// <summary>
        /// Stavka donje liste koju gornja stavka zatvara ili null.
        /// Zbirni: uplata generirana iz zbirne uplate nosi broj dokumenta računa.
        /// Inače prvo poziv na broj primatelja, zatim isti iznos salda (najranije dospijeće).
        /// </summary>
        public StvDisp Eligible(StvDisp upper, List<StvDisp> lower, bool zbirni)
        {
            // A zero balance has nothing to close.
            if (upper.SaldoVal == 0) return null;

            // Candidates exclude the item itself, must be in the same currency, and must have an
            // open balance of the same sign. Sorting by due date and then ID makes the earliest
            // due item win, with deterministic ties.
            var kandidati = lower.Where(x => x.ID != upper.ID && x.IDVal == upper.IDVal && x.SaldoVal != 0 && Math.Sign(x.SaldoVal) == Math.Sign(upper.SaldoVal))
                .OrderBy(x => x.DatDospijeca).ThenBy(x => x.ID).ToList();

            // In zbirni mode only the document number counts, with no fallback.
            if (zbirni)
                return kandidati.FirstOrDefault(x => x.BrojDokumenta == upper.BrojDokumenta);

            string poziv = Poziv(upper.PozivPrim);
            if (poziv != "")
            {
                var poPozivu = kandidati.FirstOrDefault(x => Poziv(x.PozivPrim) == poziv);
                if (poPozivu != null) return poPozivu;
            }
            // This fallback compares absolute balances.
            return kandidati.FirstOrDefault(x => Math.Abs(x.SaldoVal) == Math.Abs(upper.SaldoVal));
        }

        /// <summary>
        /// Poziv na broj bez modela (HR03 12-345 = 12-345)
        /// </summary>
        static string Poziv(string poziv)
        {
            if (string.IsNullOrWhiteSpace(poziv)) return "";
            string p = poziv.Replace(" ", "").ToUpper();
            // Drops "HR" plus the two model digits: "hr03 12-345" becomes "12-345". A bare "HR03"
            // is kept because the length must exceed 4.
            if (p.StartsWith("HR") && p.Length > 4) p = p.Substring(4);
            return p;
        }

        /// <summary>
        /// Prijedlog zatvaranja: otvorene uplate razdoblja (ili izvoda) s pronađenim stavkama
        /// </summary>
        public List<StvDispAutoZatv> Prijedlog(DateTime from, DateTime to, string brojIzvoda, bool zbirni)
        {
            var ctx = new FenneLiaEntities();
            var uplate = skHlp.FilterStvDisp(skHlp.GetStvDisp(ctx), from, to, brojIzvoda, null, true, false, true, true, SKHelper.VSPlacanje).ToList();
            if (zbirni)
                uplate = uplate.Where(x => x.IDVeza != null).ToList();

            var rezultat = new List<StvDispAutoZatv>();
            // Each open item is paired with at most one payment within one proposal.
            var iskoristene = new HashSet<int>();
            foreach (var u in uplate)
            {
                List<int> vs = skHlp.GetFilterZatvaranja(u.VS);
                // The iskoristene filter runs in memory, after the query.
                var donje = skHlp.GetStvDisp(ctx).Where(x => x.IDPartner == u.IDPartner && x.IDOKST == (int)Enums.StvStatus.Otvoreno && vs.Contains(x.VS))
                    .ToList().Where(x => !iskoristene.Contains(x.ID)).ToList();
                var par = Eligible(u, donje, zbirni);
                if (par == null)
                {
                    // An unmatched payment is listed alone with IsEligible false.
                    rezultat.Add(Kopija(u, StvDispAutoZatv.AutZatvType.NotForClosing));
                    continue;
                }
                iskoristene.Add(par.ID);
                // The Slave row must directly follow its Master, because Zatvori reads pairs by
                // adjacency.
                rezultat.Add(Kopija(u, StvDispAutoZatv.AutZatvType.Master));
                rezultat.Add(Kopija(par, StvDispAutoZatv.AutZatvType.Slave));
            }
            return rezultat;
        }

        /// <summary>
        /// Zatvara izabrane parove prijedloga (Master i Slave koji ga slijedi), vraća broj zatvorenih parova
        /// </summary>
        public int Zatvori(IList<StvDispAutoZatv> prijedlog)
        {
            int n = 0;
            // The loop stops one row short so i + 1 stays in range. Slave and NotForClosing rows
            // are skipped, and clearing IsEligible on a Master skips its pair.
            for (int i = 0; i < prijedlog.Count - 1; i++)
            {
                var m = prijedlog[i];
                var d = prijedlog[i + 1];
                if (m.ZatvType != StvDispAutoZatv.AutZatvType.Master || !m.IsEligible) continue;

                var lista = new BindingList<SKItem> { ZaZatvaranje(m, d) };
                if (skHlp.Zatvori(m, new BindingList<StvDisp> { d }, lista))
                    n++;
            }
            return n;
        }

        /// <summary>
        /// Iznosi zatvaranja stavke d stavkom m (kao u potvrdi zatvaranja: najviše do salda gornje stavke)
        /// </summary>
        public static SKItem ZaZatvaranje(StvDisp m, StvDisp d)
        {
            decimal tecM = m.TecValIzn;
            decimal tecD = d.TecValIzn;
            // When both items are in the primary currency, the rates are forced to 1.
            if (m.IDVal == d.IDVal && m.IDVal == Cfg.Instance.PrimValID)
            {
                tecM = 1;
                tecD = 1;
            }

            // Example: d has a balance of 100 at rate 7.5, giving 750 in primary currency. If m is
            // at rate 1, uMaster is 750. If m's balance is only 500, the capped values are uMaster
            // 500, uPrim 500 and uVal 500 / 7.5 = 66.67.
            decimal uPrim = d.SaldoVal * tecD;
            decimal uVal = d.SaldoVal;
            decimal uMaster = Math.Round(uPrim / tecM, 2, MidpointRounding.AwayFromZero);
            decimal max = Math.Abs(m.SaldoVal);
            if (Math.Abs(uMaster) > max)
            {
                uPrim = Math.Sign(uMaster) * max * tecM;
                uMaster = Math.Sign(uMaster) * max;
                uVal = Math.Round(uPrim / tecD, 2, MidpointRounding.AwayFromZero);
            }
            return new SKItem
            {
                ID = d.ID,
                RowType = Tip.Detail,
                IDP = d.IDP,
                VS = d.VS,
                VSName = d.VSN,
                ValN = d.VALN,
                Iznos = d.IznVal,
                Saldo = d.SaldoVal,
                SaldoShadow = d.SaldoVal,
                Opis = d.Opis,
                BrojDok = d.BrojDokumenta,
                IDVal = d.IDVal,
                TecValIzn = d.TecValIzn,
                IznInMasterValForClose = uMaster,
                IznInValForClose = uVal,
                IznInHRKValForClose = Math.Round(uPrim, 2, MidpointRounding.AwayFromZero)
            };
        }

        static StvDispAutoZatv Kopija(StvDisp s, StvDispAutoZatv.AutZatvType tip)
        {
            // Every writable StvDisp property is copied by reflection, so properties added later
            // are copied too. Read-only ones are not.
            var r = new StvDispAutoZatv { ZatvType = tip, IsEligible = tip != StvDispAutoZatv.AutZatvType.NotForClosing };
            foreach (var p in typeof(StvDisp).GetProperties().Where(x => x.CanWrite))
                p.SetValue(r, p.GetValue(s));
            return r;
        }
    }
}
