/*
 * Two list sources feed DevExpress grids, one for PProstor records and one for Prg records. Each
 * constructor names its entity and edit form. DataSource builds a server-mode LINQ query that
 * joins Ozv to turn a stored code into its Naziv text. SetGridColumns then sizes and captions grid
 * columns by the property names that query projects, so renaming a projected property means
 * renaming it in both places. Delete works in a fresh FenneLiaEntities context and commits at
 * once.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Enums;
using FenneLia.Model;
using ServerModeSource = DevExpress.Data.Linq.LinqServerModeSource;
using FenneLia.Data;
using FenneLia.Forms;

namespace FenneLia.Data
{
	class SrcPProstor : MasterSource
	{
		public SrcPProstor()
		{
			SourceSet = typeof(PProstor);
			EditableFormType = typeof(EditPoslovniProstor);
		}

		public override ServerModeSource DataSource()
		{
			var ds = new ServerModeSource();
			// The inner join keeps only premises whose StatusPrijave has an Ozv row in group
			// "PPRIJAVA", so a premises with an unmatched status is absent from the list. Rows are
			// also limited to the current Cfg.Instance.IDPod.
			ds.QueryableSource = 
			    from p in ctx.PProstor
			    join o in ctx.Ozv on new { Ozn = "PPRIJAVA", Vri = p.StatusPrijave, } equals new { Ozn = o.OZN, Vri = o.Vri, }
			    where p.IDPod == Cfg.Instance.IDPod
			    select new { p.ID, p.Oznaka, p.DatumPocetka, p.PTT, p.Naselje, p.Ulica, p.Kbr, p.RadnoVrijeme, p.StatusDatum, StatusPrijave = o.Naziv, };
			return ds;
		}

		public override int Delete(object id)
		{
			var ctx = new FenneLiaEntities();
			var idProstor = System.Convert.ToInt32(id);
			// Blagajna rows of the same IDPod that point at this premises are queued for removal
			// before the premises itself, and one SaveChanges commits both.
			ctx.Blagajna.RemoveRange(ctx.Blagajna.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDPProstor == idProstor));
			ctx.PProstor.Remove(ctx.PProstor.Find(id));
			ctx.SaveChanges();
			return 0;
		}

		public override void RecInfo(object id)
		{
			RecInfoMaster(id, nameof(PProstor));
		}

		public override void SetGridColumns(GridView gv)
		{
			gv.OptionsView.ColumnAutoWidth = false;
			gv.Columns["ID"].Visible = false;
			gv.Columns["Oznaka"].Width = 100;
			gv.Columns["DatumPocetka"].Width = 100;
			gv.Columns["PTT"].Width = 150;
			gv.Columns["Naselje"].Width = 150;
			gv.Columns["Ulica"].Width = 150;
			gv.Columns["Kbr"].Width = 70;
			gv.Columns["RadnoVrijeme"].Width = 150;
			gv.Columns["StatusDatum"].Width = 120;
			gv.Columns["StatusPrijave"].Width = 150;
			gv.Columns["Oznaka"].Caption = "Oznaka";
			gv.Columns["DatumPocetka"].Caption = "Datum početka";
			gv.Columns["PTT"].Caption = "Pošta";
			gv.Columns["Naselje"].Caption = "Naselje";
			gv.Columns["Ulica"].Caption = "Ulica";
			gv.Columns["Kbr"].Caption = "Kućni broj";
			gv.Columns["RadnoVrijeme"].Caption = "Radno vrijeme";
			gv.Columns["StatusDatum"].Caption = "Datum statusa";
			gv.Columns["StatusPrijave"].Caption = "Status";

			MK.Utility.DevEx.SetDateFormat(gv.Columns["StatusDatum"]);
			SetGridFilterOperators(gv);
		}
	}


	class SrcPrg : MasterSource
	{
		public SrcPrg()
		{
			SourceSet = typeof(Prg);
			EditableFormType = typeof(EditProgram);
		}

		public override ServerModeSource DataSource()
		{
			var ds = new ServerModeSource();
			// Ozv rows in group "OVL" supply the OVL code's name as OVLN, and sorting by
			// descending ID puts the highest IDs first.
			ds.QueryableSource = 
			    from i in ctx.Prg
			    join o in ctx.Ozv on new { Ozn = "OVL", Vri = i.OVL, } equals new { Ozn = o.OZN, Vri = o.Vri, }
			    orderby i.ID descending
			    select new { i.ID, i.PRG1, i.Naziv, i.Opis, i.OVL, OVLN = o.Naziv, };
			// KeyExpression tells the server-mode source which projected column identifies a row.
			ds.KeyExpression = "ID";
			return ds;
		}

		public override int Delete(object id)
		{
			var ctx = new FenneLiaEntities();
			ctx.Prg.Remove(ctx.Prg.Find(id));
			ctx.SaveChanges();
			return 0;
		}

		public override void RecInfo(object id)
		{
			RecInfoMaster(id, nameof(Prg));
		}

		public override void SetGridColumns(GridView gv)
		{
			gv.OptionsView.ColumnAutoWidth = false;
			gv.Columns["ID"].Visible = false;
			// OVLN is hidden but still gets a width and caption, which apply if a user shows the
			// column. The OVL code stays visible in a narrow column with a blank caption.
			gv.Columns["OVLN"].Visible = false;
			gv.Columns["PRG1"].Width = 100;
			gv.Columns["Naziv"].Width = 200;
			gv.Columns["Opis"].Width = 200;
			gv.Columns["OVL"].Width = 20;
			gv.Columns["OVLN"].Width = 200;
			gv.Columns["PRG1"].Caption = "Program";
			gv.Columns["OVL"].Caption = " ";
			gv.Columns["OVLN"].Caption = "Pokretanje";
			SetGridFilterOperators(gv);
		}

		public override List<DataListButtons> GetDisableButtonList()
		{
			// Del is listed here so the program list disables its delete button.
			return new List<DataListButtons>() {DataListButtons.Del};
		}
	}
}
