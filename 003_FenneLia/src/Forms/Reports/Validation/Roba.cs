/*
 * Declares Roba as an empty internal class with no members.
 */
using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Columns;

namespace FenneLia.Forms.Reports.Validation
{
internal class Roba{}
	
}
