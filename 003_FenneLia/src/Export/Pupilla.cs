/*
 * Registers the Pupilla accounting export with two operations, outgoing invoices first and
 * incoming invoices second.
 */
using CALNELIA.Utility;
using FenneLia.ModelLocal;
using FenneLia.Utility;
using System.Collections.Generic;

namespace FenneLia.Export
{
  class Pupilla : ExportAppConfig
  {
    public Pupilla()
    {
      this.AppType = Enums.AppType.Pupilla;
      this.Description = "Synessis - Pupilla knjigovodstvena aplikacija";
      this.ExportOperations = new List<ExportOperation>();
      ExportOperations.Add(new PupillaIfa());
      ExportOperations.Add(new PupillaUfa());
    }
  }

}
