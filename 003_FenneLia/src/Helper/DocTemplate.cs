/*
 * Supplies company details to document templates and copies templates between companies.
 * GetDocTempVars reads the current company's partner record, its top-priority IBAN, one contact
 * and its country into a dictionary keyed by the DocVars names. CopyTemplatesFromInitialFirm
 * copies the templates of company 9999 to another company and skips those it already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.Model;
using FenneLia.Utility;

namespace FenneLia.Helper
{
  class DocTemplate
  {
    class DocVars
    {
      public const string URL = "URL";
      public const string EmailGlavni = "EmailGlavni";
      public const string EmailIzKontakta = "EmailIzKontakta";
      public const string Tel = "Tel";
      public const string Mob = "Mob";
      public const string Fax = "Fax";
      public const string Naziv = "Naziv";
      public const string Ulica = "Ulica";
      public const string Mjesto = "Mjesto";
      public const string IBAN = "IBAN";
      public const string OIB = "OIB";
      public const string PTTBroj = "PTTBroj";
      public const string PTTNaziv = "PTTNaziv";
      public const string Drzava = "Drzava";
    }

    public enum CopyType { InitNewPoduzece, FromMenu }

    public DocTemplate()
    {

    }

    /// <summary>
    /// Every key is seeded with an empty string, so it exists even when there is no IBAN, contact
    /// or country. Partner fields are copied as stored and may replace these with null.
    /// </summary>
    public Dictionary<string, string> GetDocTempVars()
    {
      Dictionary<string, string> dic = new Dictionary<string, string>();

      dic.Add(DocVars.EmailGlavni, "");
      dic.Add(DocVars.IBAN, "");
      dic.Add(DocVars.Mjesto, "");
      dic.Add(DocVars.Naziv, "");
      dic.Add(DocVars.Tel, "");
      dic.Add(DocVars.Mob, "");
      dic.Add(DocVars.EmailIzKontakta, "");
      dic.Add(DocVars.Fax, "");
      dic.Add(DocVars.Ulica, "");
      dic.Add(DocVars.URL, "");
      dic.Add(DocVars.OIB, "");
      dic.Add(DocVars.PTTBroj, "");
      dic.Add(DocVars.PTTNaziv, "");
      dic.Add(DocVars.Drzava, "");



      FenneLiaEntities ctx = new FenneLiaEntities();
      Pod pod = ctx.Pod.Find(Cfg.Instance.IDPod);
      Partner par = ctx.Partner.Find(pod.IDPartner);

      dic[DocVars.EmailGlavni] = par.Email;

      // The IBAN with the lowest Prioritet value wins.
      PartnerIBAN ibanList = ctx.PartnerIBAN.Where(x => x.IDPartner == par.ID)
        .OrderBy(x => x.Prioritet).FirstOrDefault();

      if (ibanList != null) dic[DocVars.IBAN] = IBAN.DecorateIBAN(ibanList.IBAN);

      PartnerKontakt kont = ctx.PartnerKontakt.Where(x=>x.IDPartner==par.ID).FirstOrDefault();

      if (kont != null)
      {
        dic[DocVars.Tel] = kont.Tel;
        dic[DocVars.Fax] = kont.Fax;
        dic[DocVars.Mob] = kont.Mob;
        dic[DocVars.EmailIzKontakta] = kont.Mail;
      }

      dic[DocVars.Mjesto] = par.Mjesto;
      dic[DocVars.Naziv] = par.Naziv;
      dic[DocVars.Ulica] = par.Ulica;
      dic[DocVars.URL] = par.URL;
      dic[DocVars.OIB] = par.OIB;
      dic[DocVars.PTTBroj] = par.PTT;
      dic[DocVars.PTTNaziv] = par.PTTNaziv;
      Drz drz = ctx.Drz.Find(par.IDDrz);

      // The English name of the country is used.
      if (drz != null) dic[DocVars.Drzava] = drz.NazivEng;


      return dic;
    }

    public bool CopyTemplatesFromInitialFirm(CopyType copyType, int toIDPod)
    {
      // Copying from the menu is refused while working in company 9999 itself. The InitNewPoduzece
      // path is still allowed.
      if (Cfg.Instance.IDPod == 9999 && copyType == CopyType.FromMenu)
      {
        MK.Utility.Util.MBoxErr("Za testno poduzeća FenneLia kopiranje templatea nije dozvoljeno!");
        return false;
      }


      FenneLiaEntities ctx = new FenneLiaEntities();
      // Source rows are loaded untracked, so changing IDPod and adding them inserts new rows
      // instead of moving the originals.
      var src = ctx.DocTemplate.AsNoTracking().Where(x => x.IDPod == 9999).ToList();

      foreach (Model.DocTemplate t in src)
      {
        // A template counts as present when the target company already has one with the same VS.
        var dest = ctx.DocTemplate.AsNoTracking().Where(x => x.IDPod == toIDPod && x.VS == t.VS).FirstOrDefault();
        if (dest == null)
        {
          t.IDPod = toIDPod;
          t.SysTime = DateTime.Now;
          t.SysUser = Cfg.Instance.IDUsr;
          ctx.DocTemplate.Add(t);
        }
        // Saving inside the loop makes each insert visible to the next VS lookup, so a VS value
        // that repeats in the source is copied only once.
        ctx.SaveChanges();
      }
      return true;
    }
  }
}
