/*
 * Adds a VAT period (PdvPer) before the earliest existing period of company Cfg.Instance.IDPod.
 * Option PD_OBRPDV sets the period length to one or three months. Load shows the method and
 * suggests a start one period before the first one. The add button re-reads the first period,
 * moves the start to the first of its month and checks quarter alignment, position and overlap. It
 * then saves the period with flag ZatvorenNakonPrvogProlaza and marks PdvPer screens dirty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Naknadno dodavanje PDV perioda (mjesec ili kvartal prema opciji PD_OBRPDV) prije prvog postojećeg perioda
    /// </summary>
    public partial class PDVDodajPeriodNaknadno : XtraForm
    {
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Number of months in one period: 1, or 3 when the option says Kvartalni. It drives both
        /// the suggested start and the computed end date.
        /// </summary>
        int periodKvartala = 1;

        public PDVDodajPeriodNaknadno()
        {
            InitializeComponent();
            this.Load += PDVDodajPeriodNaknadno_Load;
            btnDodaj.Click += btnDodaj_Click;
            btnOdustani.Click += (s, e) => Close();
        }

        private void PDVDodajPeriodNaknadno_Load(object sender, EventArgs e)
        {
            OBRTIP obrPDV = (OBRTIP)Convert.ToInt32(Cfg.Instance.Cache.GetOpc("PD_OBRPDV"));
            if (obrPDV == OBRTIP.Kvartalni) periodKvartala = 3;
            lblObracun.Text = periodKvartala == 3 ? "Kvartalni obračun PDV-a" : "Mjesečni obračun PDV-a";

            PdvPer prvi = PrviPeriod();
            // Example: a quarterly first period starting April 1 gives a suggested start of
            // January 1. With no periods the suggestion is today.
            dtPoc.EditValue = prvi == null ? DateTime.Now.Date : prvi.DatPoc.AddMonths(-periodKvartala);
        }

        private PdvPer PrviPeriod()
        {
            return ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderBy(x => x.DatPoc).FirstOrDefault();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            // Re-read on click so the checks use the current first period, not the one seen at
            // load.
            PdvPer prvi = PrviPeriod();
            if (prvi == null)
            {
                Util.MBoxErr("Nema niti jednog perioda!\r\nPrvi period se otvara sa 'Otvori period'.");
                return;
            }

            // Only year and month of the picked date are used, so any day becomes the first of
            // that month.
            DateTime poc = Util.NullifyDate(new DateTime(dtPoc.DateTime.Year, dtPoc.DateTime.Month, 1));
            // (Month - 1) % 3 is zero only for months 1, 4, 7 and 10. Example: May gives 4 % 3 = 1
            // and is rejected.
            if (periodKvartala == 3 && (poc.Month - 1) % 3 != 0)
            {
                Util.MBoxErr("Kvartalni period počinje u siječnju, travnju, srpnju ili listopadu!");
                return;
            }
            // Example: a quarterly start of January 1 gives April 1 minus one day, i.e. March 31.
            DateTime zav = Util.NullifyDate(poc.AddMonths(periodKvartala).AddDays(-1));

            if (poc >= prvi.DatPoc)
            {
                Util.MBoxErr(string.Format("Naknadno se može dodati samo period prije prvog perioda ({0:dd.MM.yyyy})!", prvi.DatPoc));
                return;
            }
            // Two ranges intersect when each starts no later than the other ends. A new period
            // that starts earlier but runs into an existing one is caught here.
            if (ctx.PdvPer.Any(x => x.IDPod == Cfg.Instance.IDPod && x.DatPoc <= zav && x.DatZav >= poc))
            {
                Util.MBoxErr("Period se preklapa s postojećim periodom!");
                return;
            }

            PdvPer pdv = new PdvPer()
            {
                IDPod = Cfg.Instance.IDPod,
                DatPoc = poc,
                DatZav = zav,
                PER = (int)FlagZatvorenosti.ZatvorenNakonPrvogProlaza,
                OtvPrimDat = DateTime.Now,
                OtvPrimIDUsr = Cfg.Instance.IDUsr,
                SysUser = Cfg.Instance.IDUsr,
                SysTime = DateTime.Now
            };
            ctx.PdvPer.Add(pdv);
            ctx.SaveChanges();

            // Period lists are marked for reload after the save.
            Cfg.Instance.DirtyScreen(typeof(PdvPer));
            Close();
        }
    }
}
