using System;
using System.Linq;
using FenneLia.Enums;
using FenneLia.Model;
using CALNELIA.Utility;

namespace FenneLia.Helper
{
    /// <summary>
    /// Knjiga primitaka i izdataka (KPI): traženje knjige, dojava stavke, status knjige
    /// </summary>
    class KPIHelper
    {
        /// <summary>
        /// Otvorena knjiga (tekuća ili prošla) poduzeća za godinu datuma; null ako je nema
        /// </summary>
        public int? FindKpi(DateTime dat)
        {
            var ctx = new FenneLiaEntities();
            var kpi = ctx.Kpi.Where(x => x.IDPod == Cfg.Instance.IDPod && x.Godina == dat.Year &&
                                         x.KPISts != (int)KPISts.Zakljucena).FirstOrDefault();
            return kpi == null ? (int?)null : kpi.ID;
        }

        /// <summary>
        /// Dojava stavke knjige (KpiDet.ID): dojavljena stavka se više ne mijenja ni briše
        /// </summary>
        public bool Dojavi(int idKpiDet)
        {
            var ctx = new FenneLiaEntities();
            var det = ctx.KpiDet.Find(idKpiDet);
            if (det == null || det.IDOK == (int)SKL_IDOK.Dojavljeno)
                return false;

            var kpi = ctx.Kpi.Find(det.IDKpi);
            if (kpi.KPISts == (int)KPISts.Zakljucena)
            {
                Util.MBoxErr($"Knjiga KPI za {kpi.Godina}. godinu je zaključena!");
                return false;
            }

            det.IDOK = (int)SKL_IDOK.Dojavljeno;
            det.SysTime = DateTime.Now;
            det.SysUser = Cfg.Instance.IDUsr;
            ctx.SaveChanges();
            return true;
        }

        /// <summary>
        /// Prošla knjiga se zaključuje, zaključena ponovo otvara kao prošla; tekuća knjiga postaje prošla tek otvaranjem nove godine
        /// </summary>
        public bool PromijeniStatusKnjige(int idKpi)
        {
            var ctx = new FenneLiaEntities();
            var kpi = ctx.Kpi.Find(idKpi);
            if (kpi == null)
                return false;

            switch ((KPISts)kpi.KPISts)
            {
                case KPISts.Prosla:
                    kpi.KPISts = (int)KPISts.Zakljucena;
                    break;
                case KPISts.Zakljucena:
                    kpi.KPISts = (int)KPISts.Prosla;
                    break;
                default:
                    Util.MBoxErr("Tekuća knjiga se ne zaključuje! Otvorite knjigu za sljedeću godinu.");
                    return false;
            }

            kpi.SysTime = DateTime.Now;
            kpi.SysUser = Cfg.Instance.IDUsr;
            ctx.SaveChanges();
            return true;
        }
    }
}
