/*
 * Validates a PdvPer period, identified by its start date, for the IDPod in Cfg.Instance.
 * GetLookupSource and SetGridColumns feed the picker grid, and the callback from GetParamObject
 * converts the entered value to a date and requires an exact DatPoc match before filling KeyVal
 * and KeyDesc.
 */
using System;
using System.Linq;
using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;

namespace FenneLia.Forms.Reports.Validation 
{
	internal class ValPdvPer : ReportValBase
	{
		public ValPdvPer(FenneLiaEntities ctx) : base(ctx,"DatPoc", "DatPocNaz")
		{
			FieldName = "PdvPer";
		}
		public override LinqServerModeSource GetLookupSource()
		{
			// DatPoc is projected twice: the raw copy matches the base's key column name and is
			// hidden, while DatPocNaz is the copy that is formatted and shown.
			return new LinqServerModeSource()
			{
				QueryableSource = ctx.PdvPer
										.Where(i => i.IDPod == Cfg.Instance.IDPod)
										.Select(i => new { 
																ID = i.ID ,
																DatPoc = i.DatPoc, 
																DatPocNaz = i.DatPoc, 
																DatZavNaz = i.DatZav,
														}),
			};
		}
		
		public override void SetGridColumns(GridView gv)
		{
			gv.Columns["ID"].Visible = false;
			gv.Columns["DatPoc"].Visible = false;
			gv.Columns["DatPocNaz"].SetDateShort();
			gv.Columns["DatZavNaz"].SetDateShort();
			gv.Columns["DatPocNaz"].Caption = "Početak";
			gv.Columns["DatZavNaz"].Caption = "Kraj";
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
			DateTime datPoc;
			try {
				// Only FormatException is turned into a message; other conversion failures
				// propagate to the caller.
				datPoc = Convert.ToDateTime(v.Val).NullifyDate();
			}
			catch (FormatException) {
				return new CALNELIA.Validation.ModelResultExt("Nema perioda sa početkom " + v.Val + "!");
			}
			PdvPer per = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.DatPoc == datPoc).FirstOrDefault();
			if (per == null) {
				return new CALNELIA.Validation.ModelResultExt("Nema perioda sa početkom" + datPoc.ToString("dd.MM.yyyy") + "!");
			}
			
			CALNELIA.Validation.ModelResult ret = new CALNELIA.Validation.ModelResult(true);
			// KeyVal uses the current culture's default DateTime format, time included, while
			// KeyDesc is always day.month.year.
			KeyVal = per.DatPoc.ToString();
			KeyDesc = string.Format("{0:dd.MM.yyyy}", per.DatPoc );
			return ret;
		}		
	}
}
