/*
 * Validates a Radnik parameter against Rad rows by RAD1 for the IDPod in Cfg.Instance.
 * GetLookupSource lists that IDPod's rows with their TUSR type name for picking, and the callback
 * from GetParamObject parses the entered number, finds the row, and sets KeyVal to the number and
 * KeyDesc to its Naziv.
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
	internal class ValRadnik : ReportValBase
	{
		private int VKLFrom = int.MinValue;
		private int VKLTo = int.MaxValue;
		public ValRadnik(FenneLiaEntities ctx) : base(ctx,"RAD", "Naziv")
		{
			FieldName = "Radnik";
		}
		public override LinqServerModeSource GetLookupSource()
		{
			// The inner join on TUSR code rows hides Rad rows lacking a matching Ozv entry from
			// the grid, though CheckFunction still accepts them because it queries Rad alone.
			return new LinqServerModeSource()
			{
				QueryableSource = ctx.Rad
										.Join
										(
											ctx.Ozv ,
											i => new { Ozn = "TUSR" , Vri = i.TUSR},
											o => new { Ozn = o.OZN, Vri = o.Vri} ,
											(i,o) => new {  i,o}
										)
										.OrderByDescending(i => i.i.ID)
										.Where(i => i.i.IDPod == Cfg.Instance.IDPod)
										.Select(i => new {
																ID = i.i.ID,
																RAD = i.i.RAD1,
																Naziv = i.i.Naziv,
																Tip = i.o.Naziv
														})

										,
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
			int rad = int.MinValue;
			// TryParse allows surrounding whitespace and a sign, so " 42" parses to 42 and KeyVal
			// becomes "42".
			if (!int.TryParse(v.Val.ToString(), out rad)) {
				return new CALNELIA.Validation.ModelResultExt("Šifra poduzeća mora biti broj!");
			}
			Rad radnik = ctx.Rad.FirstOrDefault(x => x.RAD1 == rad && x.IDPod == Cfg.Instance.IDPod);
			if (radnik == null) {
				return new CALNELIA.Validation.ModelResultExt(string.Format("Nema radnika sa šifrom {0}!", rad));
			}
			
			CALNELIA.Validation.ModelResult ret = new CALNELIA.Validation.ModelResult(true);
			KeyVal = rad.ToString();
			KeyDesc = radnik.Naziv;
			return ret;
		}		
	}
}
