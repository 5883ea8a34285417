/*
 * Maintains the VAT return header data (PdvPodaci) for the current company. KopirajIzPod fills it
 * from the company's partner record and the current user's name. DisplayPdvPodaci renders it as
 * colour-marked text and creates it first if it is missing.
 */
using System;
using System.Linq;
using System.Text;
using MK.Utility;
using FenneLia.Model;

namespace FenneLia.Helper
{
  class PDVPrijava
  {
    public void KopirajIzPod()
    {
      FenneLiaEntities ctx = new FenneLiaEntities();
      PdvPodaci db = GetData(ctx);
      bool isNew = db == null;
      if (db == null) db = new PdvPodaci();
      Partner par = ctx.Partner.Find(ctx.Pod.Find(Cfg.Instance.IDPod).IDPartner);

      db.IDPod = Cfg.Instance.IDPod;
      db.Naziv = Util.TrimToLen(par.Naziv, 100);
      db.Ulica = Util.TrimToLen(par.Ulica, 100);
      db.Mjesto = Util.TrimToLen(par.Mjesto,100);
      // The last space-separated word of the street is taken as the house number, and every
      // occurrence of it is removed from the street: "Ilica 10" gives Broj "10" and Ulica "Ilica "
      // with its trailing space.
      string[] arr = par.Ulica.Split(' ');
      db.Broj = "";
      if (arr.Length > 1)
      {
        db.Broj = arr.Last();
        db.Ulica = db.Ulica.Replace(db.Broj, "");
      }
      db.Ulica =Util.TrimToLen(db.Ulica,100);
      db.Broj = Util.TrimToLen(db.Broj, 20);
      db.OIB = Util.TrimToLen(par.OIB,20);

      arr = ctx.Usr.Find(Cfg.Instance.IDUsr).Naziv.Split(' ');
      db.Ime = "";
      db.Prezime = "";
      db.Ispostava = "";
      // Only the first two words of the user name are used, and a one-word name leaves both fields
      // empty. Ispostava is cleared on every copy.
      if (arr.Length >= 2)
      {
        db.Ime = Util.TrimToLen(arr[0],100);
        db.Prezime = Util.TrimToLen(arr[1],100);
      }
      
      db.SysTime = DateTime.Now;
      db.SysUser = Cfg.Instance.IDUsr;

      if (isNew) ctx.PdvPodaci.Add(db);
      ctx.SaveChanges();
    }
    PdvPodaci GetData(FenneLiaEntities ctx)
    {
      return ctx.PdvPodaci.Where(pp => pp.IDPod == Cfg.Instance.IDPod).FirstOrDefault();
    }

    public string DisplayPdvPodaci()
    {
      FenneLiaEntities ctx = new FenneLiaEntities();
      PdvPodaci db = GetData(ctx);
      if (db == null)
      {
        KopirajIzPod();
        // KopirajIzPod saves through its own context, so this query reads the new row from the
        // database.
        db=GetData(ctx);
       
      }

      StringBuilder sb = new StringBuilder();
      sb.Append(MakeData("Naziv", db.Naziv));
      sb.Append(MakeData("OIB", db.OIB));
      sb.Append(MakeData("Mjesto", db.Mjesto));
      sb.Append(MakeData("Ulica", db.Ulica));
      sb.Append(MakeData("Broj", db.Broj));
      sb.Append("<br>");
      sb.Append(MakeData("Područje djelatnosti",db.PodrucjeDjelatnosti));
      sb.Append(MakeData("Šifra djelatnosti", db.SifraDjelatnosti));
      sb.Append("<br>");
      sb.Append(MakeData("Izradio", db.Ime+" "+db.Prezime));
      sb.Append(MakeData("Broj porezne ispostave", db.Ispostava));

      return sb.ToString();
    }

    string MakeData(string caption, string data,bool bold=false)
    {
      // Empty or blank values become a red prompt to fill them in; all other values are shown in
      // green.
      if (data == null || data.Trim().Length == 0)
      {
        data = "<color=red>Obavezno upišite podatak !</color>";
      }
      else
      {
        data = "<color=green>" + data + "</color>";
      }


      if (bold)
      {
        return $"{caption}: <b>{data}</b><br>";
      }
      else
      {
        return $"{caption}: {data}<br>";
      }
    }
  }
}
