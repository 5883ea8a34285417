/*
 * Delegate with the signature of the LocalReport SubreportProcessing event handler.
 */
using Microsoft.Reporting.WinForms;
namespace FenneLia.Forms.Reports
{
    public delegate void delLocalReport_SubreportProcessing(object sender,SubreportProcessingEventArgs e);
}
