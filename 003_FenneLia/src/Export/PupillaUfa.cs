/*
 * Exports incoming invoices in the same fixed-width layout as the outgoing ones, but without the
 * final zero-rate column. A line is therefore 161 characters when no amount is longer than 14.
 * Unlike the outgoing export, no invoice is skipped by document type.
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
  class PupillaUfa : ExportOperation
  {
    public PupillaUfa()
    {
      ExportType = ExportOpType.UFA;
      Description = "eURA- Izvoz ulaznih računa (URA)";
      ApplicationName = "Pupilla - Synesis d.o.o.";

      Iterator = new IteratorUFA().Iterator;
    }

    public override string Transform<RacUlazni>(RacUlazni r, ref string msg, FenneLia.Model.FenneLiaEntities ctx, ref ExportSpec exportItem)
    {
      var rac = r as FenneLia.Model.RacUlazni;

      msg = $"{"UFA"} {rac.Broj} {rac.DatIsporuke}";

      var p = ctx.Partner.Find(rac.IDPartner);

      var partner = p.OIB.PadRight(11, ' ');
      var dobavljac = " ".PadRight(7, ' ');

      var brojRac = Util.TrimToLen($"{rac.Broj}".PadRight(15, ' '), 15);

      var datIzrade = rac.DatIzrade.ToString("ddMMyyyy");

      var datDosp = rac.DatDospijeca.ToString("ddMMyyyy");

      var iznosRacuna = rac.ValRac.ToString().PadLeft(14, ' ');

      exportItem = new ExportSpec { Broj = brojRac, Datum = rac.DatDospijeca, DocName = "URA", Iznos = rac.ValRac, SIFF = p.SIFF, Partner = p.Naziv };

      stope.Clear(); // jer se koristi za više dokumenata

      foreach (var rud in rac.RacUlazniDet)
      {
        if (!stope.ContainsKey(rud.IDPorezDet))
          stope.Add(rud.IDPorezDet, new PorHolder());

        stope[rud.IDPorezDet].Porez += rud.ValPor;
        // The base per rate is the line base less its discount, and Rabat stays 0.
        stope[rud.IDPorezDet].Osnovica += (rud.ValOsn - rud.ValRab);
        stope[rud.IDPorezDet].Rabat = 0;

      }

      // As in the outgoing export, a line on any rate other than these five makes CheckAllPor
      // throw.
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

      // The base of both zero-rate entries always goes into the column after the total.
      var porezNaRacunuPDV0 = por0.Osnovica + porPdv0.Osnovica;

      // The total must equal the sum of all bases and all taxes.
      if (rac.ValRac != ukPor + ukOsn)
      {
        throw new Exception("Račun " + brojRac + " neispravan iznos ili porezi!");
      }

      return partner + dobavljac + brojRac + datIzrade + datDosp + iznosRacuna + porezNaRacunuPDV0.ToString().PadLeft(14, ' ')
                      + por5.Osnovica.ToString().PadLeft(14, ' ') + por5.Porez.ToString().PadLeft(14, ' ')
                      + por13.Osnovica.ToString().PadLeft(14, ' ') + por13.Porez.ToString().PadLeft(14, ' ')
                      + por25.Osnovica.ToString().PadLeft(14, ' ') + por25.Porez.ToString().PadLeft(14, ' ');



    }

    public override void ExecuteExport(DateTime from, DateTime to)
    {
      ExportData<RacUlazni>(from, to, "Pupilla_eURA");
    }
  }
}
