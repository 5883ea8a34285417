/*
 * Exports outgoing invoices as one fixed-width line each: partner OIB, a blank supplier field,
 * invoice number, dates and total, then base and tax per rate. Transform rejects invoices whose
 * amounts do not add up, and it decides in which column the zero-rate base goes.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Linq;

namespace FenneLia.Export
{
  class PupillaIfa : ExportOperation
  {
    public PupillaIfa()
    {
      ExportType = ExportOpType.IFA;
      Description = "eIRA - Izvoz izlaznih računa (IRA)";
      ApplicationName = "Pupilla - Synesis d.o.o.";

      Iterator = new IteratorIFA().Iterator;
    }

    /// <summary>
    /// Returns an empty string, which ExportData treats as a skip, for any VS other than 710 or
    /// 711.
    /// </summary>
    public override string Transform<Rac>(Rac r, ref string msg, FenneLia.Model.FenneLiaEntities ctx, ref ExportSpec exportItem)
    {
      var rac = r as FenneLia.Model.Rac;
      if (rac.VS != 710 && rac.VS != 711)
        return "";

      msg = $"IFA {rac.Broj}/{rac.Prostor}/{rac.Blagajna} {rac.DatIsporuke}";

      var p = ctx.Partner.Find(rac.IDPartner_Racun);

      var partner = p.OIB.PadRight(11, ' ');
      var dobavljac = " ".PadRight(7, ' ');

      // Number, premises and register are joined, then padded and cut to exactly 15 characters;
      // for example 12/1/1 becomes that text followed by nine spaces.
      var brojRac = Util.TrimToLen($"{rac.Broj}/{rac.Prostor}/{rac.Blagajna}".PadRight(15, ' '), 15);

      var datIzrade = rac.DatIzrade.ToString("ddMMyyyy");

      var datDosp = rac.DatDospijeca.ToString("ddMMyyyy");

      var iznosRacuna = rac.ValRac.ToString().PadLeft(14, ' ');

      exportItem = new ExportSpec { Broj = brojRac, Datum = rac.DatDospijeca, DocName = "IRA", Iznos = rac.ValRac, SIFF = p.SIFF, Partner = p.Naziv };

      stope.Clear(); // jer se koristi za više dokumenata

      foreach (var rd in rac.RacDet)
      {
        if (!stope.ContainsKey(rd.IDPorDet))
          stope.Add(rd.IDPorDet, new PorHolder());


        stope[rd.IDPorDet].Porez += rd.ValPor;
        // The base per rate is the line amount less its discount.
        stope[rd.IDPorDet].Osnovica += (rd.ValIzn - rd.ValRab);
        stope[rd.IDPorDet].Rabat += rd.ValRab;

      }

      // Only rates 0, 5, 13 and 25 with PORTIP 1, plus rate 0 with PORTIP 0, are fetched; a line
      // on any other rate makes CheckAllPor throw.
      PorHolder por0 = GetPorHol(GetIdOfStopa(0));
      PorHolder por5 = GetPorHol(GetIdOfStopa(5));
      PorHolder por13 = GetPorHol(GetIdOfStopa(13));
      PorHolder por25 = GetPorHol(GetIdOfStopa(25));
      int idPorPdv0 = (from x in Cfg.Instance.Cache.Por
                       where x.Value.Stopa == 0 && x.Value.PORTIP == 0
                       select x).FirstOrDefault().Value.IDPorDet;
      PorHolder porPdv0 = GetPorHol(idPorPdv0);

      // Provjera iznosa računa
      CheckAllPor();

      var ukPor = por0.Porez + por5.Porez + por13.Porez + por25.Porez + porPdv0.Porez;
      var ukOsn = por0.Osnovica + por5.Osnovica + por13.Osnovica + por25.Osnovica + porPdv0.Osnovica;

      // The total must equal all bases plus all taxes. For example, a base of 100 at 25 with tax
      // 25 requires ValRac 125.
      if (rac.ValRac != ukPor + ukOsn)
      {
        throw new Exception("Račun " + brojRac + " neispravan iznos ili porezi!");
      }

      // Both start as the whole zero-rate base and one is then zeroed. The amount goes to the last
      // column when the partner has a VTXT 0 tax entry or the company's own partner has TIPPDV 0;
      // otherwise it goes to the column after the total.
      decimal oss0 = porPdv0.Osnovica + por0.Osnovica;
      decimal p0 = porPdv0.Osnovica + por0.Osnovica;

      var pod = ctx.Pod.Where(x => x.ID == rac.IDPod).FirstOrDefault();
      bool noPdv = ctx.Partner.Find(pod.IDPartner).TIPPDV == 0 ? true : false;

      if (ctx.PartnerPor.Any(x => x.IDPartner == rac.IDPartner_Racun && x.VTXT == 0) ||
          noPdv)
      {
        p0 = 0;
      }
      else
      {
        oss0 = 0;
      }

      // Amounts use default decimal formatting, padded left to 14; when no value is longer than
      // that, the line is 175 characters.
      return partner + dobavljac + brojRac + datIzrade + datDosp + iznosRacuna + p0.ToString().PadLeft(14, ' ')
                      + por5.Osnovica.ToString().PadLeft(14, ' ') + por5.Porez.ToString().PadLeft(14, ' ')
                      + por13.Osnovica.ToString().PadLeft(14, ' ') + por13.Porez.ToString().PadLeft(14, ' ')
                      + por25.Osnovica.ToString().PadLeft(14, ' ') + por25.Porez.ToString().PadLeft(14, ' ')
                      + oss0.ToString().PadLeft(14, ' ');



    }

    public override void ExecuteExport(DateTime from, DateTime to)
    {
      ExportData<Rac>(from, to, "Pupilla_eIRA");
    }
  }
}
