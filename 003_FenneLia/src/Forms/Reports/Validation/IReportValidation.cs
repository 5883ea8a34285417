/*
 * Report validators supply a DevExpress server-mode lookup source and a ValParamObject
 * configuration.
 */
using CALNELIA.Validation;
using System.Windows.Forms;
using DevExpress.Data.Linq;

namespace FenneLia.Forms.Reports.Validation
{
    internal interface IReportValidation
    {
        LinqServerModeSource GetLookupSource();
        ValParamObject CheckConfig { get; set; }
    }
    


}
