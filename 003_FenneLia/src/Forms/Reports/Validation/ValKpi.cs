/*
 * Validates a Kpi year parameter for the IDPod in Cfg.Instance. GetLookupSource lists that IDPod's
 * Kpi rows with their status names for picking, and the callback from GetParamObject checks a
 * typed year against the same table, then sets KeyVal to the year and KeyDesc to the status name.
 */
using System.Linq;
using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace FenneLia.Forms.Reports.Validation 
{
	internal class ValKpi : ReportValBase
	{
		public ValKpi(FenneLiaEntities ctx) : base(ctx,"Godina", "Status")
		{
			FieldName = "Kpi";
		}
		public override LinqServerModeSource GetLookupSource()
		{
			// The two anonymous join keys need the same property names and types in the same order
			// to compile; the constant Ozn limits matches to KpiSts rows, and the inner join drops
			// Kpi rows with no matching status.
			return new LinqServerModeSource()
			{
				QueryableSource = ctx.Kpi
										.Join
										(
											ctx.Ozv ,
											i => new { Ozn = "KpiSts", Vri = i.KPISts },
											o => new { Ozn = o.OZN, Vri = o.Vri},
											(i,o) => new { i,o}
										)
										.OrderByDescending(i => i.i.ID)
										.Where(i => i.i.IDPod == Cfg.Instance.IDPod)
										.Select(i => new { 
																Godina = i.i.Godina ,
																Status = i.o.Naziv,
																NositeljDjelatnosti = i.i.NositeljDjelatnosti,
																NazivDjelatnosti = i.i.NazivDjelatnosti,
																ID  = i.i.ID
														}),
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
			int godina;
			// If the text is not an integer, godina stays 0 and the query below looks for year 0.
			int.TryParse(v.Val.ToString(), out godina);
			
			Kpi res = ctx.Kpi.FirstOrDefault(x => x.Godina == godina && x.IDPod == Cfg.Instance.IDPod);
			if (res == null) {
				return new CALNELIA.Validation.ModelResultExt(string.Format("Nema godine {0}!", godina));
			}
			
			CALNELIA.Validation.ModelResult ret = new CALNELIA.Validation.ModelResult(true);
			KeyVal = res.Godina.ToString();
			// This is the same KpiSts lookup as the grid's join; a missing code leaves KeyDesc
			// empty.
			Ozv Sts = ctx.Ozv.Where(x => x.OZN == "KpiSts" && x.Vri == res.KPISts).FirstOrDefault();
			KeyDesc = "";
			if (Sts != null) 
				KeyDesc = Sts.Naziv;
			return ret;
		}		
	}
}
