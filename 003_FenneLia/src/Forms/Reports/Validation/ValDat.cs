/*
 * Validates a date report parameter: the callback from GetParamObject parses the entered text and,
 * on success, stores the date in day.month.four-digit-year form in KeyVal with an empty KeyDesc.
 */
using System;
using FenneLia.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace FenneLia.Forms.Reports.Validation 
{
	internal class ValDat : ReportValBase
	{
		/// <summary>
		/// Both column names are empty because only the date itself is checked.
		/// </summary>
		public ValDat(FenneLiaEntities ctx) : base(ctx,"","")
		{
			FieldName = "Datum";
		}
		public override DevExpress.Data.Linq.LinqServerModeSource GetLookupSource()
		{
			throw new Exception("ValDat nije implementiran");
		}
		public override CALNELIA.Validation.ValParamObject GetParamObject()
		{
			return new CALNELIA.Validation.ValParamObject
			{
			 	CustomFunc = new CALNELIA.Validation.CustomValFuncDel2(CheckFunction)
			};
		}
		private CALNELIA.Validation.ModelResult CheckFunction( CALNELIA.Validation.ValParamObject v)
		{
			string datum = v.Val.ToString();
			DateTime dat;
			// TryParse follows the current culture, so which spellings are accepted depends on the
			// machine's regional settings.
			if (!DateTime.TryParse(datum, out dat)) {
				return new CALNELIA.Validation.ModelResultExt(datum + " nije datum!");
			}
			
			CALNELIA.Validation.ModelResult ret = new CALNELIA.Validation.ModelResult(true);
			KeyVal = dat.ToString("dd.MM.yyyy");
			KeyDesc = "";
			return ret;
		}
		public override void SetGridColumns(GridView gv)
		{
			throw new Exception("DatVal nije implementiran!");
		}
	}
}
