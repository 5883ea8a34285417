/*
 * Renders a local report in the format named by the ReportType value and writes the bytes to the
 * temp folder.
 */
using System.IO;
using FenneLia.Enums;
using Microsoft.Reporting.WinForms;

namespace FenneLia.Reports
{
    /// <summary>
    /// Iscrtavanje lokalnog izvještaja u datoteku u privremenom direktoriju.
    /// </summary>
    public class ReportRenderer
    {
        public void RenderReport(ReportType reportType, LocalReport report, string name, out string fileName)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            byte[] bytes = report.Render(reportType.ToString(), null, out mimeType, out encoding, out extension, out streams, out warnings);

            // Example: name "Partneri" with a reported extension "pdf" gives Partneri.pdf in the
            // temp folder. An existing file of that name is overwritten.
            fileName = Path.Combine(Path.GetTempPath(), name + "." + extension);
            File.WriteAllBytes(fileName, bytes);
        }
    }
}
