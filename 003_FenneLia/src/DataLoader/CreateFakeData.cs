/*
 * Seeds the database with generated test data in a fixed sequence. It loads exchange rates and
 * stores two values in the shared Cfg.Instance: the tax type of the partner behind company record
 * 9999 and the admin user's ID. It then creates outgoing invoices, incoming invoices and work
 * orders, and runs the SK and PDV receiving steps for each invoice side. Last, it resets the
 * PdvPer period markers. Each step prints a timestamped label to the console before it runs.
 */
namespace FenneLia.DataLoader
{
    using FenneLia.Model;
    using System;
    using System.Linq;

    class CreateFakeData
    {
        /// <summary>
        /// One instance each, shared by the IFA and UFA variants of the SK and PDV steps.
        /// </summary>
        FakeStv sk = new FakeStv();
        FakePDV pdv = new FakePDV();

        /// <summary>
        /// Each lookup result is dereferenced directly, so a missing company 9999, its partner or a
        /// user named admin ends the run with a NullReferenceException.
        /// </summary>
        public void All()
        {
            var ctx = new FenneLiaEntities();

            var importData = new ImportData();
            importData.LoadTecaj();

            if (Cfg.Instance.PrimValName == "EUR")
            {
                var krn = ctx.Val.Where(x => x.Kod == "HRK").FirstOrDefault().ID;
                ctx.SaveChanges();
            }

            var pod = ctx.Pod.Where(x => x.ID==9999).FirstOrDefault();
            var par = ctx.Partner.Where(x => x.ID == pod.IDPartner).FirstOrDefault();

            Cfg.Instance.TIPPDV = (FenneLia.Enums.TIPPDV)par.TIPPDV;

            var usr = ctx.Usr.Where(x => x.USR1 == "admin").FirstOrDefault();
            Cfg.Instance.IDUsr = usr.ID;

            IFA();
            UFA();
            RadniNalozi();

            SK_IFA();
            SK_UFA();
            PDV_IFA();
            PDV_UFA();

            CleanPdvPer();
        }

        public void CleanPdvPer()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "Clean PDV");

            var ctx = new FenneLiaEntities();
            Console.WriteLine(string.Format("PdvPer count: {0} IDPod:{1}", ctx.PdvPer.Count(), Cfg.Instance.IDPod));
            var pp = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();
            // The current company has no period rows, so there is nothing to reset.
            if (pp == null)
            {
                return;
            }
            var ppList = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).ToList();

            // Every period of the company gets PER 2. The single newest row by DatPoc, picked from
            // the whole table, is then set to PER 0. With three periods of this company, the
            // newest of them ends as 0 and the others as 2.
            foreach (var p1 in ppList)
            {
                p1.PER = 2;
            }

            var pp2 = ctx.PdvPer.OrderByDescending(x => x.DatPoc).FirstOrDefault();
            pp2.PER = 0;

            ctx.SaveChanges();
        }

        public void UFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "UFA");

            var fake = new FakeUfa();
            fake.CreateFakeUFA();
        }
        public void RadniNalozi()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "Radni Nalozi");

            var fake = new FakeRadniNalog();
            fake.CreateFakeRadniNalog();
        }

        public void IFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "IFA");

            var fake = new FakeIfa();
            fake.CreateFakeIFA();
        }
        public void PDV_UFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "PDV UFA");
            pdv.ZaprimiFakeUFA();
        }
        public void PDV_IFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "PDV IFA");
            pdv.ZaprimiFakeIFA();
        }
        public void SK_UFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "SK UFA");
            sk.ZaprimiFakeUFA();
        }
        public void SK_IFA()
        {
            Console.WriteLine("{0:F} {1}", DateTime.Now, "SK IFA");
            sk.ZaprimiFakeIFA();
        }
    }
}
