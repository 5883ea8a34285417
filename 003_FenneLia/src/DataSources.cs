/*
 * Defines four grid data sources derived from MasterSource: application log, program
 * authorisations, partner cash payment settings and KPI books. Each constructor sets SourceSet and
 * EditableFormType. DataSource builds a server-mode LINQ query limited to Cfg.Instance.IDPod, with
 * joins that bring in display names. SetGridColumns then sizes, captions and hides grid columns,
 * and Delete removes a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using System.Data.Entity;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using System.Linq.Expressions;
using System.Data.Odbc;
using System.Data;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using CALNELIA.Utility;
using System.Reflection;
using System.Data.Entity.Infrastructure;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraExport;
using DevExpress.Utils;
using System.ComponentModel.Design;

using FenneLia.Model;
using static CALNELIA.Utility.Util;

namespace FenneLia
{
  namespace Data  {

    class SrcAppLog: MasterSource  {
      public SrcAppLog() {
        SourceSet = typeof(FenneLia.Model.AppLog);
        EditableFormType = null;
      }
            /// <summary>
            /// The join with Usr puts the user's Naziv in place of the stored user ID, under the
            /// same member name SysUser. Because this is an inner join, a log row whose SysUser
            /// matches no Usr row is not listed.
            /// </summary>
            public override LinqServerModeSource DataSource() {
                return new LinqServerModeSource {
                    QueryableSource = (from i in ctx.AppLog
                                       join u in ctx.Usr on i.SysUser equals u.ID
                                       where i.IDPod == Cfg.Instance.IDPod
                                       orderby i.ID descending
                                       select new { i.ID, i.Module, i.Message, i.SysTime, SysUser = u.Naziv }),
                };
            }
      
      public override void RecInfo(object id) { RecInfoMaster(id, "AppLog"); }

      public override int Delete(object id) {
        return base.Delete(id); 
      }

      /// <summary>
      /// Columns are looked up by the member names of the anonymous type projected in DataSource.
      /// Renaming a projected member there needs the same change here.
      /// </summary>
      public override void SetGridColumns(GridView gv) {
        gv.OptionsView.ColumnAutoWidth = false;
        gv.Columns["Module"].Width = 200;
        gv.Columns["Message"].Width = 300;
        gv.Columns["SysTime"].Width = 120;
        gv.Columns["SysUser"].Width = 100;

        gv.Columns["Module"].Caption = "Program";
        gv.Columns["Message"].Caption = "Poruka";
        gv.Columns["SysTime"].Caption = "Vrijeme";
        gv.Columns["SysUser"].Caption = "Korisnik";


        DevEx.SetDateFormat(gv.Columns["SysTime"]);
        SetGridFilterOperators(gv);
        // ID is hidden but still drives the default order, so the newest entries come first in the
        // grid as well as in the query.
        gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        gv.Columns["ID"].Visible = false;
      }
    }

    class SrcAut : MasterSource {
      public SrcAut() {
        SourceSet = typeof(FenneLia.Model.Aut);
        EditableFormType = typeof(FenneLia.Forms.EditAuth);
      }

      /// <summary>
      /// IDPrg and IDUsr are projected so each row carries the raw keys, while SetGridColumns hides
      /// them. Only the program and user names are visible.
      /// </summary>
      public override LinqServerModeSource DataSource() {
        return new LinqServerModeSource {
          QueryableSource = (from a in ctx.Aut
                             join p in ctx.Prg on a.IDPrg equals p.ID
                             join u in ctx.Usr on a.IDUsr equals u.ID
                             where a.IDPod == Cfg.Instance.IDPod
                             select new { a.ID, a.IDPrg, a.IDUsr, AppID = p.PRG1, Program = p.Naziv, Korisnik = u.Naziv })
        };
      }

      public override void RecInfo(object id) { RecInfoMaster(id, "Aut"); }

      /// <summary>
      /// Removes and saves through the shared ctx at once and always reports 0.
      /// </summary>
      public override int Delete(object id) {
        ctx.Aut.Remove(ctx.Aut.Find(id));
        ctx.SaveChanges();
        return 0;
      }

      public override void SetGridColumns(GridView gv) {
        gv.OptionsView.ColumnAutoWidth = false;
        gv.Columns["IDPrg"].Visible = false;
        gv.Columns["IDUsr"].Visible = false;
        gv.Columns["ID"].Visible = false;

        gv.Columns["AppID"].Width = 100;
        gv.Columns["Program"].Width = 200;
        gv.Columns["Korisnik"].Width = 200;

        gv.Columns["AppID"].Caption = "Program ID";

        SetGridFilterOperators(gv);
      }
    }

    class SrcPartnerGotovina : MasterSource  {
      public SrcPartnerGotovina() {
        SourceSet = typeof(FenneLia.Model.PartnerGotovina);
        EditableFormType = typeof(FenneLia.Forms.EditPartnerGotovina);
      }

      public override LinqServerModeSource DataSource() {
        return new LinqServerModeSource {
          QueryableSource = (from i in ctx.PartnerGotovina
                             join p in ctx.Partner on i.IDPartner equals p.ID
                             join np in ctx.Ozv on new { Ozn = "NP", Vri = i.NP } equals new { Ozn = np.OZN, Vri = np.Vri }
                             where i.IDPod == Cfg.Instance.IDPod
                             orderby i.ID descending
                             select new { i.ID, i.NazivuIzvodu, NacinPlacanja = np.Naziv, p.SIFF, p.Naziv, p.Mjesto, i.SysUser, i.SysTime })
        };
      }

      /// <summary>
      /// Works on its own FenneLiaEntities instance rather than ctx. It returns 0 after removing
      /// the record, and -1 when Find returns no record for the id.
      /// </summary>
      public override int Delete(object id) {
        FenneLiaEntities pmx = new FenneLiaEntities();
        var x = pmx.PartnerGotovina.Find(id);
        if (x != null) {
          pmx.PartnerGotovina.Remove(x);
          pmx.SaveChanges();
          return 0;
        }
        return -1;
      }

      public override void RecInfo(object id)  { RecInfoMaster(id, "PartnerGotovina"); }

      public override void SetGridColumns(GridView gv) {
        gv.OptionsView.ColumnAutoWidth = false;
        gv.Columns["ID"].Width = 50;
        gv.Columns["NazivuIzvodu"].Width = 250;
        gv.Columns["NacinPlacanja"].Width = 150;
        gv.Columns["SIFF"].Width = 80;
        gv.Columns["Naziv"].Width = 150;
        gv.Columns["Mjesto"].Width = 150;
        gv.Columns["NazivuIzvodu"].Caption = "Naziv u izvodu";
        gv.Columns["NacinPlacanja"].Caption = "Način plaćanja";
        gv.Columns["SIFF"].Caption = "Šifra";
        gv.Columns["Naziv"].Caption = "Naziv partnera";
        gv.Columns["Mjesto"].Caption = "Mjesto";

        // SysUser and SysTime stay in the projection but are not shown.
        DevEx.HideGridCols(new List<string> { "SysUser", "SysTime" }, gv);
        SetGridFilterOperators(gv);
        gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;    
      }
    }

    class SrcKpi : MasterSource {
      public SrcKpi() {
        SourceSet = typeof(FenneLia.Model.Kpi);
        EditableFormType = typeof(FenneLia.Forms.EditKPI);
      }
            public override LinqServerModeSource DataSource() {
                return new LinqServerModeSource {
                    QueryableSource = (from i in ctx.Kpi
                                      join kpists in ctx.Ozv on new {Ozn = "KPISts", Vri = i.KPISts} equals new {Ozn = kpists.OZN, Vri = kpists.Vri }
                                      where i.IDPod == Cfg.Instance.IDPod
                                      orderby i.ID descending
                                      select new { i.ID, Status = i.KPISts, 
                                                 i.Godina, i.NazivDjelatnosti, i.NositeljDjelatnosti, i.Adresa, i.SysUser, i.SysTime })
                };
            }

        /// <summary>
        /// Deletes a KPI book only when its status is 0 and it has no KpiDet entries. Either
        /// refusal shows a message and returns -1.
        /// </summary>
        public override int Delete(object id) {
        FenneLiaEntities pmx = new FenneLiaEntities();
        var x = pmx.Kpi.Find(id);
        if (x != null) {
          if (x.KPISts != 0) { Util.MBoxErr("Dozvoljeno je brisajne samo tekuće godine!"); return -1; }
          if (pmx.KpiDet.Where(X => X.IDKpi == x.ID).Count() > 0) { Util.MBoxErr("Postoje upisi za ovu knjigu! Brisanje nije dozvoljeno!"); return -1; };

          // The removal and the status change on the remaining book are committed together, so
          // neither happens alone.
          using (var tra = pmx.Database.BeginTransaction()) {
            try {
              pmx.Kpi.Remove(x);
              pmx.SaveChanges();
              // Example: books for 2022, 2023 and 2024 exist, and 2024 has status 0. Deleting 2024
              // leaves 2023 as the highest Godina for this IDPod, so 2023 gets KPISts 0 and
              // becomes deletable. If no book is left, k is null and only the removal is saved.
              Kpi k = pmx.Kpi.Where(i => i.IDPod == x.IDPod).OrderByDescending(i => i.Godina).FirstOrDefault();
              if (k != null) k.KPISts = 0;
              pmx.SaveChanges();
              tra.Commit();
            }
            catch (Exception e) {
              Util.MBoxErr(e.Message);
              tra.Rollback();
            }
          }
          return 0;
        }
        return -1;
      }

      public override void RecInfo(object id) { RecInfoMaster(id, "Kpi"); }

      public override void SetGridColumns(GridView gv) {
        gv.OptionsView.ColumnAutoWidth = false;
        gv.Columns["ID"].Visible = false;
        gv.Columns["Status"].Width = 100;
        gv.Columns["NazivDjelatnosti"].Width = 150;
        gv.Columns["NositeljDjelatnosti"].Width= 150;
        gv.Columns["Adresa"].Width = 150;
        gv.Columns["NazivDjelatnosti"].Caption = "Naziv djelatnosti";
        gv.Columns["NositeljDjelatnosti"].Caption = "Nositelj djelatnosti";

        // Status holds the numeric KPISts value, and the image combo box editor from
        // Editors.KpiStatus maps each value to the item it displays.
        gv.Columns["Status"].ColumnEdit = Editors.KpiStatus(new RepositoryItemImageComboBox());
        DevEx.HideGridCols(new List<string> { "SysUser", "SysTime" }, gv);

        SetGridFilterOperators(gv);
        gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
      }
    }
  }
}
