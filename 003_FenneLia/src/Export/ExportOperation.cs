/*
 * Base for export operations that turn documents from a date range into a fixed-width text file
 * plus a PDF specification. A subclass sets Iterator and implements Transform and ExecuteExport.
 * ExportData drives the run, calling Transform once per record and writing each non-empty line.
 * Inside Transform, the shared stope dictionary works with GetPorHol, GetIdOfStopa and CheckAllPor
 * to total the amounts per tax rate.
 */
using Microsoft.Reporting.WinForms;
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Reports;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FenneLia.Export
{
  /// <summary>
  /// Running totals for one tax rate on one document; Dirty is set when the holder is read through
  /// GetPorHol.
  /// </summary>
  class PorHolder
  {
    public decimal Osnovica { get; set; }
    public decimal Porez { get; set; }
    public decimal Rabat { get; set; }
    public bool Dirty;
  }

  abstract class ExportOperation
  {
    public ExportOpType ExportType { get; set; }
    public string Description { get; set; }
    public string ApplicationName { get; set; }

    public DelIterator Iterator { get; set; }
    /// <summary>
    /// Keyed by tax detail ID; subclasses refill it for each document.
    /// </summary>
    public Dictionary<int, PorHolder> stope = new Dictionary<int, PorHolder>();
    List<ExportSpec> exportItemList = new List<ExportSpec>();

    public delegate IEnumerable DelIterator(DateTime from, DateTime to);
    public delegate void ProcessEventHandler(object sender, ProcessEventArgs e);
    public event ProcessEventHandler RecoredProcessed;

    public ExportOperation()
    {
    }
    public abstract string Transform<T>(T rec, ref string msg, FenneLiaEntities ctx, ref ExportSpec exportItem);
    public abstract void ExecuteExport(DateTime from, DateTime to);

    /// <summary>
    /// Writes to prefix_yyyy-MM-dd.txt in the default output directory, so a second run on the same
    /// day replaces that day's file. An empty Transform result drops the record, with no line, no
    /// spec entry and no event. An exception closes the file and propagates, so no PDF is made;
    /// only after a full run does MakeReport render the list named prefix_Lista_yyyy-MM-dd.
    /// </summary>
    public void ExportData<T>(DateTime from, DateTime to, string filePrefix)
    {

      var dir = AppSpecific.CreateDir("DefaultOutputDir");

      string seq = DateTime.Now.ToString("yyyy-MM-dd");
      string reportName = filePrefix + "_" + seq + ".txt";
      var filePath = Path.Combine(dir, reportName);
      var f = new StreamWriter(filePath);
      string reportListName = filePrefix + "_Lista_" + seq;
      try
      {

      var x = Iterator(from, to);
      var ctx = new FenneLiaEntities();
      // Cleared per run so the specification holds only this run's records.
      exportItemList.Clear();


      foreach (T r in x)
      {

        var exportItem = new ExportSpec();

        string msg = "";
        var res = this.Transform(r, ref msg, ctx, ref exportItem);

        if (res != "")
        {
          exportItemList.Add(exportItem);
          if (RecoredProcessed != null)
            RecoredProcessed(this, new FenneLia.ModelLocal.ProcessEventArgs { Msg = msg });
          f.WriteLine(res);
        }

      }

      }
      finally
      {
        f.Close();
      }
      MakeReport(dir, reportListName, from, to);

    }

    /// <summary>
    /// Throws when a rate collected for the current document was never fetched through GetPorHol,
    /// so amounts on a rate the caller does not ask for cannot drop out of the totals unnoticed.
    /// </summary>
    public void CheckAllPor()
    {
      foreach (var kv in stope)
      {
        if (kv.Value.Dirty == false)
          throw new Exception("Nije iskorištena stopa " + kv.Key.ToString());
      }
    }

    /// <summary>
    /// A rate absent from the document yields a fresh all-zero holder that is not stored, so it
    /// adds nothing to the sums.
    /// </summary>
    public PorHolder GetPorHol(int idPorezDet)
    {
      PorHolder porHol;
      if (stope.TryGetValue(idPorezDet, out porHol) == false)
      {
        return new PorHolder();
      }
      porHol.Dirty = true;
      return porHol;
    }

    /// <summary>
    /// Returns the tax detail ID of the cached rate with the given percentage and PORTIP 1.
    /// </summary>
    public int GetIdOfStopa(decimal stopa)
    {
      return Cfg.Instance.Cache.Por.Where(x => x.Value.Stopa == stopa && x.Value.PORTIP == 1).FirstOrDefault().Value.IDPorDet;
    }

    void MakeReport(string dir, string reportName, DateTime from, DateTime to)
    {

      if (RecoredProcessed != null)
        RecoredProcessed(this, new ProcessEventArgs { Msg = $"Kreiram specifikaciju {reportName}" });

      var rep = new LocalReport();
      rep.ReportEmbeddedResource = "FenneLia.Reports.Definitions.ExportSpec.rdlc";

      rep.DataSources.Add(new ReportDataSource("dsExportSpec", exportItemList));
      ReportRenderer rr = new ReportRenderer();
      string filename = "";
      rep.SetParameters(new ReportParameter("IzFirme", Cfg.Instance.PodName + " OIB:" + Cfg.Instance.OIBPod));
      rep.SetParameters(new ReportParameter("ZaAplikaciju", this.ApplicationName));
      rep.SetParameters(new ReportParameter("OdDatuma", from.ToString()));
      rep.SetParameters(new ReportParameter("DoDatuma", to.ToString()));
      rep.SetParameters(new ReportParameter("Datoteka", reportName + ".txt"));

      rr.RenderReport(Enums.ReportType.PDF, rep, reportName, out filename);

      // The rendered file is moved next to the text file; an existing file of that name is deleted
      // first because File.Move does not overwrite.
      string filenameDest = Path.Combine(dir, Path.GetFileName(filename));

      if (File.Exists(filenameDest))
        File.Delete(filenameDest);
      File.Move(filename, filenameDest);
    }

  }

}
