using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Columns;
using FenneLia.Forms.Components;

namespace FenneLia.Forms.Reports.Validation
{
internal class Roba{}
	
}
