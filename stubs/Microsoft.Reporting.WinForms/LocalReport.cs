// Zamjena (stand-in) za Microsoft ReportViewer WinForms (Microsoft.Reporting.WinForms): lokalni izvještaj bez
// RDLC mehanizma. Pamti ime definicije, izvore podataka i parametre; Render ih ispisuje u jednostavan
// dokument traženog oblika (PDF, WORD kao RTF, EXCEL kao tablični tekst) - bez izgleda izvještaja.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        readonly List<ReportParameter> parametri = new List<ReportParameter>();

        /// <summary>Ime ugrađene definicije izvještaja (.rdlc); ovdje samo naslov dokumenta.</summary>
        public string ReportEmbeddedResource { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        internal IList<ReportParameter> Parameters => parametri;

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                parametri.RemoveAll(x => x.Name == p.Name);
                parametri.Add(p);
            }
        }

        public byte[] Render(string format)
        {
            return Render(format, null, out _, out _, out _, out _, out _);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension,
            out string[] streams, out Warning[] warnings)
        {
            streams = new string[0];
            warnings = new Warning[0];
            List<string> redovi = Dokument.Redovi(this);
            switch ((format ?? "").ToUpperInvariant())
            {
                case "PDF":
                    mimeType = "application/pdf";
                    encoding = null;
                    fileNameExtension = "pdf";
                    return Dokument.Pdf(redovi);
                case "WORD":
                    mimeType = "application/msword";
                    encoding = null;
                    fileNameExtension = "doc";
                    return Dokument.Rtf(redovi);
                case "EXCEL":
                    mimeType = "application/vnd.ms-excel";
                    encoding = "utf-16";
                    fileNameExtension = "xls";
                    return Dokument.Tekst(this);
                default:
                    throw new NotSupportedException("Oblik izvještaja " + format + " nije podržan (PDF, WORD, EXCEL).");
            }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>Podaci: lista objekata, DataTable ili jedan objekt.</summary>
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Podaci za podizvještaj; ova zamjena nema podizvještaja pa ih nikad ne traži.</summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    /// <summary>Upozorenje iscrtavanja; ova zamjena ih ne daje.</summary>
    public class Warning
    {
        public string Message { get; set; }
    }
}
