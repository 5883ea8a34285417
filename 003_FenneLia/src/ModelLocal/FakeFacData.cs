/*
 * Fills config objects from FenneLiaEntities queries run in their constructors; IDPartner and Date
 * are not set there.
 */
using System;
using System.Linq;
using FenneLia.Model;

namespace FenneLia.ModelLocal
{
    class FakeIFACfg
    {
        public int IDPartner { get; set; }
        public DateTime Date { get; set; }
        public int IDUser { get; set; }
        public PProstor Pros { get; set; }
        public Blagajna Blag { get; set; }

        public FakeIFACfg()
        {
            // Each First() throws if nothing matches, so a "demo" Usr, a PProstor for
            // Cfg.Instance.IDPod and a matching Blagajna must exist.
            FenneLiaEntities db = new FenneLiaEntities();
            this.IDUser = db.Usr.Where(x => x.USR1 == "demo").First().ID;
            // Pros is loaded before Blag because the Blagajna filter reads Pros.ID.
            this.Pros = db.PProstor.Where(x => x.IDPod == Cfg.Instance.IDPod).First();
            this.Blag = db.Blagajna.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDPProstor == this.Pros.ID && x.FISBRTIP == 0 && x.FISRACSLA == 0).First();
        }
    }

    class FakeUFACfg
    {
        public int IDPartner { get; set; }
        public DateTime Date { get; set; }
        public int IDUser { get; set; }

        public FakeUFACfg()
        {
            FenneLiaEntities db = new FenneLiaEntities();
            this.IDUser = db.Usr.Where(x => x.USR1 == "demo").First().ID;
        }
    }
}
