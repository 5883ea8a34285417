/*
 * Supply the records for the Pupilla exports: euro documents of the current company whose delivery
 * date lies in the range, both ends included, ordered by ID. Each iterator opens its own context
 * and yields rows lazily, so the query runs only once ExportData starts enumerating.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneLia.Export
{
  class IteratorIFA : IExportIterator<Rac>
  {
    public IEnumerable<Rac> Iterator(DateTime _from, DateTime _to)
    {
      FenneLiaEntities ctx = new FenneLiaEntities();
      var eur = ctx.Val.Where(x => x.Kod == "EUR").FirstOrDefault();
      var query =
        (from r in ctx.Rac
         where r.DatIsporuke >= _from && r.DatIsporuke <= _to
               && r.IDVal == eur.ID && r.IDPod == Cfg.Instance.IDPod
         orderby r.ID
         select r);

      foreach (var p in query)
      {
        yield return p;
      }

    }
  }

  class IteratorUFA : IExportIterator<RacUlazni>
  {
    public IEnumerable<RacUlazni> Iterator(DateTime _from, DateTime _to)
    {
      FenneLiaEntities ctx = new FenneLiaEntities();
      var eur = ctx.Val.Where(x => x.Kod == "EUR").FirstOrDefault();
      // Incoming invoices are further limited to IDOK 1.
      var query = (from r in ctx.RacUlazni
               where r.DatIsporuke >= _from && r.DatIsporuke <= _to
                     && r.IDVal == eur.ID
                     && r.IDOK == 1
                     && r.IDPod == Cfg.Instance.IDPod
               orderby r.ID
               select r);

      foreach (var p in query)
      {
        yield return p;
      }

    }
  }

}
