using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.Model;
using FenneLia.ModelLocal;

namespace FenneLia.Helper
{
    /// <summary>
    /// Obračun kamate po stopama iz tablice Kamata (vrsta kamate KAMV, stopa vrijedi od datuma OdDatuma)
    /// </summary>
    class KamataHelper
    {
        /// <summary>
        /// Vrsta kamate zadana partneru (PartnerKamata), inače zakonska zatezna kamata (KAMV 0)
        /// </summary>
        public int GetKAMV(FenneLiaEntities ctx, int idPartner, int dk)
        {
            var pk = ctx.PartnerKamata.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDPartner == idPartner && x.DK == dk).FirstOrDefault();
            return pk == null ? 0 : pk.KAMV;
        }

        /// <summary>
        /// Redovi obračuna kamate na glavnicu za dane od-do (oba uključena).
        /// Jednostavni račun: kamata = glavnica * stopa * dana / 36500.
        /// Složeni račun: kamata se na kraju razdoblja ukamaćivanja stope (KAMGM 0 godišnje, 1 mjesečno) pribraja glavnici.
        /// Redovi se dijele na promjeni stope i, kod složenog računa, na kraju razdoblja ukamaćivanja.
        /// </summary>
        public List<KamataItem> Obracun(FenneLiaEntities ctx, int kamv, decimal glavnica, DateTime od, DateTime @do, bool slozeni, string opis, int rb = 0)
        {
            List<KamataItem> rows = new List<KamataItem>();
            od = od.Date;
            @do = @do.Date;
            if (@do < od || glavnica == 0) return rows;

            List<Kamata> stope = ctx.Kamata.Where(x => x.KAMV == kamv && x.OdDatuma <= @do).OrderBy(x => x.OdDatuma).ToList();
            if (stope.Count == 0 || stope[0].OdDatuma > od)
                throw new Exception($"Nema kamatne stope za datum {od:dd.MM.yyyy}!");

            decimal osnovica = glavnica;
            decimal kamataRazdoblja = 0;
            decimal ukupno = glavnica;
            DateTime dan = od;
            while (dan <= @do)
            {
                Kamata stopa = stope.Last(x => x.OdDatuma <= dan);
                Kamata sljedeca = stope.FirstOrDefault(x => x.OdDatuma > dan);
                DateTime kraj = @do;
                if (sljedeca != null && sljedeca.OdDatuma.AddDays(-1) < kraj)
                    kraj = sljedeca.OdDatuma.AddDays(-1);
                DateTime krajRazdoblja = stopa.KAMGM == 1 ? new DateTime(dan.Year, dan.Month, 1).AddMonths(1).AddDays(-1) : new DateTime(dan.Year, 12, 31);
                if (slozeni && krajRazdoblja < kraj)
                    kraj = krajRazdoblja;

                KamataItem k = new KamataItem
                {
                    Rb = ++rb,
                    Od = dan,
                    Do = kraj,
                    Glavnica = glavnica,
                    GlavnicaZaPrikazSlozeniRacun = osnovica,
                    Stopa = stopa.Stopa,
                    Opis = opis
                };
                k.Kamatnjak = Math.Round(stopa.Stopa * k.Dana / 365m, 6);
                k.Kamata = Math.Round(osnovica * k.Kamatnjak / 100m, 2, MidpointRounding.AwayFromZero);
                ukupno += k.Kamata;
                k.Ukupno = ukupno;
                rows.Add(k);

                kamataRazdoblja += k.Kamata;
                if (slozeni && kraj == krajRazdoblja)
                {
                    osnovica += kamataRazdoblja;
                    kamataRazdoblja = 0;
                }
                dan = kraj.AddDays(1);
            }
            return rows;
        }
    }
}
