/*
 * Backs the grid and pickers for Roba records. A cached setting, PR_RobaPrikazZadnjeCijene,
 * decides both which query DataSource returns and how SetGridColumns shows the extra columns
 * (Cijena, Datum, KlasNaziv and SortOrder). GetRec and ProvideData supply one record to an
 * edit-button field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenneLia.Forms;
using FenneLia.Model;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using MK.Utility;

namespace FenneLia.Data
{
 internal partial class SrcRoba:MasterSource
 {
  public int VKLFrom=Int32.MinValue,VKLTo=Int32.MaxValue;
  public SrcRoba()
  {
   SourceSet=typeof(Model.Roba);
   EditableFormType=typeof(Forms.EditRoba);
  } //ctor
  public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
  {
   // Convert.ToBoolean turns a null setting into false, so the query without prices is chosen when
   // the setting is absent.
   if(!Convert.ToBoolean(Cfg.Instance.Cache.GetPod("PR_RobaPrikazZadnjeCijene")))
    return Roba_Bez_ZadnjeCijene();
   else
    return Roba_Sa_ZadnjomCijenom();
  } //DataSource
  public override int Delete(object id)
  {
   var ctx=new FenneLiaEntities();
   ctx.Roba.Remove(ctx.Roba.Find(id));
   ctx.SaveChanges();
   return 0;
  } //Delete

  /// <summary>
  /// Reads through the shared ctx, so the returned Roba is tracked by that context.
  /// </summary>
  public override object GetRec(object id)
  {
   return ctx.Roba.Find(id);
  }

  public override void RecInfo(object id)
  {
   RecInfoMaster(id,"Roba");
  } //RecInfo
  /// <summary>
  /// Row must be a Roba such as GetRec returns. The edit value becomes IDENT, the holder keeps ID
  /// and the whole record, and the label shows Naziv.
  /// </summary>
  public override void ProvideData(object row,Forms.Helper.EditButtonHolder edt)
  {
   var dr=row as FenneLia.Model.Roba;
   edt.SetEditValue(dr.IDENT);
   edt.IDRec=dr.ID; edt.Rec=row;
   edt.Label.Text=dr.Naziv;
  }

  public override void SetGridColumns(GridView gv)
  {
   bool pcrobacjena=Convert.ToBoolean(Cfg.Instance.Cache.GetPod("PR_RobaPrikazZadnjeCijene"));
   // Rebuilds the columns from the current source before any lookups by name, so the price columns
   // exist only when the price query was used.
   gv.PopulateColumns();
   gv.OptionsView.ColumnAutoWidth=false;
   gv.Columns["ID"].Visible=false;
   gv.Columns["VKL"].Width=100;
   gv.Columns["VKLN"].Width=200;
   gv.Columns["IDENT"].Width=100;
   gv.Columns["Naziv"].Width=200;
   gv.Columns["JM"].Width=150;
   gv.Columns["IAKT"].Width=50;

   gv.Columns["VKL"].Caption="Vrsta";
   gv.Columns["VKLN"].Caption="Vrsta naziv";
   gv.Columns["IDENT"].Caption="Šifa";
   gv.Columns["Naziv"].Caption="Naziv";
   gv.Columns["JM"].Caption="Jedinica mjere";
   gv.Columns["IAKT"].Caption="Akt.";

   if(pcrobacjena)
   {
    gv.Columns["KlasNaziv"].Width=150;
    gv.Columns["KlasNaziv"].Caption="Grupa";
    gv.Columns["SortOrder"].Caption="Redoslijed";
    gv.Columns["KlasNaziv"].Visible=true;
    gv.Columns["SortOrder"].Visible=true;
    gv.Columns["Cijena"].Visible=true;
    gv.Columns["Datum"].Visible=true;
    gv.Columns["Cijena"].Width=100;
    gv.Columns["Datum"].Width=100;
    gv.Columns["Cijena"].Caption="Cijena";
    gv.Columns["Datum"].Caption="Cijena od";
    gv.Columns["Datum"].AppearanceHeader.TextOptions.HAlignment=HorzAlignment.Center;
    gv.Columns["Datum"].AppearanceCell.TextOptions.HAlignment=HorzAlignment.Center;
    // Shows Cijena with two decimals, for example 12.5 as 12.50.
    MK.Utility.DevEx.SetDecFormat(new List<string>{"Cijena"},gv,"N2");
    MK.Utility.DevEx.SetDateShort(gv.Columns["Datum"]);
    gv.Columns["SortOrder"].SortOrder=ColumnSortOrder.Ascending;
   }
   else
    if(gv.Columns.ColumnByName("Cijena")!=null)
   {
    // This branch runs only when a Cijena column was found, so a source without prices is left
    // alone.
    gv.Columns["Cijena"].Visible=false;
    gv.Columns["Datum"].Visible=false;
    gv.Columns["KlasNaziv"].Visible=false;
    gv.Columns["SortOrder"].Visible=false;
   }

   // The auto-filter row matches VKL by exact value.
   gv.Columns["VKL"].OptionsFilter.AutoFilterCondition=AutoFilterCondition.Equals;
   gv.Columns["VKL"].SortOrder=ColumnSortOrder.Ascending;
   this.SetGridFilterOperators(gv);
   
  } //SetGridColumns
 }
}
