/*
 * Shared base for report parameter validators: subclasses receive a database context and the
 * lookup's key and description column names, supply a lookup query and a validation callback, and
 * publish accepted input through KeyVal and KeyDesc.
 */
using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

namespace FenneLia.Forms.Reports.Validation
{
	abstract public class ReportValBase
	{
		internal FenneLiaEntities ctx ;
		internal string KeyFieldName;
		internal string KeyFieldDescName;
		public string KeyVal {get;set;}
		public string KeyDesc {get;set;}
		public string FieldName {get;set;}
		public ReportValBase(FenneLiaEntities dbContext, string keyFieldName, string keyFieldDescName)
		{
			ctx = dbContext;
			KeyFieldName = keyFieldName;
			KeyFieldDescName = keyFieldDescName;
		}
		public abstract LinqServerModeSource GetLookupSource();
		public abstract CALNELIA.Validation.ValParamObject GetParamObject();
		/// <summary>
		/// The default leaves the grid's columns exactly as generated.
		/// </summary>
		public virtual void SetGridColumns(GridView gv)
		{
		}
	}
	
}
