/*
 * Validates a Val code: GetLookupSource lists every Val row without an IDPod filter, renaming Kod
 * to Kod3 to match the key column name, and the callback accepts a code that exists and reports
 * its Naziv.
 */
using System;
using System.Linq;
using FenneLia.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Linq;
using DevExpress.Data;

namespace FenneLia.Forms.Reports.Validation 
{
	internal class ValValuta : ReportValBase
	{
		public ValValuta(FenneLiaEntities ctx) : base(ctx,"Kod3", "Naziv")
		{
			FieldName = "Val";
		}
		public override LinqServerModeSource GetLookupSource()
		{
			return new LinqServerModeSource()
			{
				QueryableSource = ctx.Val
										.Select(i => new {ID = i.ID , Kod3 = i.Kod,Naziv = i.Naziv }),
			};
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
			string kod = v.Val.ToString();
			Val val = ctx.Val.FirstOrDefault(x => x.Kod == kod);
			if (val == null) {
				return new CALNELIA.Validation.ModelResultExt("Nema valute " + kod + "!");
			}
			
			CALNELIA.Validation.ModelResult ret = new CALNELIA.Validation.ModelResult(true);
			// KeyVal upper-cases the typed text, so an accepted "eur" is published as "EUR".
			KeyVal =kod.ToUpper();
			KeyDesc = val.Naziv;
			return ret;
		}		
	}
}
