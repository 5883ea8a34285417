/*
 * Creates the current-year KPI book header for a company when none exists yet. The holder name,
 * address and activity name are filled from the company and its linked partner, and the header is
 * saved at once.
 */
using System;
using System.Linq;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Loaders
{
    /// <summary>
    /// Početna knjiga primitaka i izdataka (KPI) poduzeća: tekuća knjiga za ovu godinu
    /// </summary>
    public class ImportKpi
    {
        public void ImportKpiHead(int idPod)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            int godina = DateTime.Now.Year;
            // An existing header for the year makes the call do nothing, so it can safely run
            // again.
            if (ctx.Kpi.Any(x => x.IDPod == idPod && x.Godina == godina))
            {
                return;
            }

            Pod pod = ctx.Pod.Find(idPod);
            Partner p = ctx.Partner.Find(pod.IDPartner);
            // The address joins street, postal code and place, then trims spaces and commas, so an
            // empty street leaves no leading comma. Without a partner, the company name doubles as
            // the activity name.
            ctx.Kpi.Add(new Kpi()
            {
                IDPod = idPod,
                Godina = godina,
                KPISts = (int)KPISts.Tekuca,
                NositeljDjelatnosti = pod.Naziv,
                Adresa = p == null ? "" : (p.Ulica + ", " + p.PTT + " " + p.Mjesto).Trim(' ', ','),
                NazivDjelatnosti = p == null ? pod.Naziv : p.Naziv,
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            });
            ctx.SaveChanges();
        }
    }
}
