/*
 * Backs the grid and edit form for KpiDet entries. DataSource builds a server-mode query that
 * joins each entry to its Kpi header, for the year and the company filter, and to the Ozv lookup
 * rows of kind KPITip, for the status name. SetGridColumns addresses grid columns by the property
 * names of that query's result, so the two must change together. Delete refuses entries with IDOK
 * equal to 1, detaches the linked incoming and outgoing invoices and removes the entry in a single
 * save.
 */
using System.Collections.Generic;
using System.Linq;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using FenneLia.Enums;
using DevExpress.XtraEditors.Repository;

namespace FenneLia.Data
{
    class SrcKpiDet : MasterSource
    {
        public SrcKpiDet()
        {
            SourceSet = typeof(KpiDet);
            EditableFormType = typeof(EditKpiDet);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from d in ctx.KpiDet
                                  join k in ctx.Kpi on d.IDKpi equals k.ID
                                  join t in ctx.Ozv on new { Ozn = "KPITip", Vri = d.KPITip } equals new { Ozn = t.OZN, Vri = t.Vri }
                                  where k.IDPod == Cfg.Instance.IDPod
                                  orderby d.ID descending
                                  select new
                                  {
                                      d.ID, k.Godina, Status = t.Naziv, Dojava = d.IDOK, d.Nadnevak, d.IDRacUlazni, d.IDRac, d.Temeljnica, d.Opis,
                                      d.PrimGot, d.PrimTra, d.PrimNar, d.PrimPdv, d.PrimUkupno,
                                      d.IzdGot, d.IzdTra, d.IzdNar, d.IzdCl33, d.IzdPdv, d.IzdUkupno
                                  }
            };
        }

        public override int Delete(object id)
        {
            // A fresh context per call; every change below is written by the one SaveChanges at
            // the end.
            FenneLiaEntities entities = new FenneLiaEntities();

            KpiDet del = (KpiDet)entities.KpiDet.Find(id);
            if (del != null)
            {
                // Entries with IDOK equal to 1 are refused with a message; -1 signals failure here
                // and for an ID that is not found.
                if (del.IDOK == 1)
                {
                    CALNELIA.Utility.Util.MBoxErr("Dozvoljeno je brisanje samo nedojavljenih dokumenata!");
                    return -1;
                }
            }

            else
                return -1;

            // Clears the back reference on the linked invoice so it no longer points at the
            // deleted entry, and marks that invoice screen for refresh; a missing invoice is
            // skipped.
            if (del.IDRacUlazni != null )
            {
                RacUlazni ru = entities.RacUlazni.Find(del.IDRacUlazni);
                if (ru != null)
                {
                    ru.IDKpiDet = null;
                    Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));

                }


            }

            if (del.IDRac != null)
            {
                Rac r = entities.Rac.Find(del.IDRac);
                if (r != null)
                {
                    r.IDKpiDet = null;
                    Cfg.Instance.DirtyScreen(typeof(SrcRac));

                }

            }
            

            entities.KpiDet.Remove(del);
            entities.SaveChanges();
            return 0;

          
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "KpiDet");
        }

        public override void SetGridColumns(GridView gv)
        {
            // Fixed widths need ColumnAutoWidth off; otherwise the grid would stretch columns to
            // fit.
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;


            gv.Columns["Godina"].Width = 50;
            gv.Columns["Status"].Width = 60;
            gv.Columns["Dojava"].Width = 90;
            gv.Columns["Nadnevak"].Width=80;
            gv.Columns["IDRacUlazni"].Width = 80;
            gv.Columns["IDRac"].Width = 80;
            gv.Columns["Temeljnica"].Width = 100;
            gv.Columns["Opis"].Width = 150;
            gv.Columns["PrimGot"].Width = 80;
            gv.Columns["PrimTra"].Width = 80;
            gv.Columns["PrimNar"].Width = 80; 
            gv.Columns["PrimPdv"].Width = 80; 
            gv.Columns["PrimUkupno"].Width = 100;
            gv.Columns["IzdGot"].Width = 80; 
            gv.Columns["IzdTra"].Width = 80; 
            gv.Columns["IzdNar"].Width = 80;
            gv.Columns["IzdCl33"].Width = 80;
            gv.Columns["IzdPdv"].Width = 80; 
            gv.Columns["IzdUkupno"].Width = 100; 
       
            gv.Columns["IDRacUlazni"].Caption = "ID Rac. ulazni";
            gv.Columns["IDRac"].Caption = "ID Rac. izlazni";

            gv.Columns["PrimGot"].Caption = "P gotovina";
            gv.Columns["PrimTra"].Caption = "P trans.";
            gv.Columns["PrimNar"].Caption = "P narav";
            gv.Columns["PrimPdv"].Caption = "P pdv";
            gv.Columns["PrimUkupno"].Caption = "P ukupno"; 

            gv.Columns["IzdGot"].Caption = "I gotovina"; 
            gv.Columns["IzdTra"].Caption = "I  trans."; 
            gv.Columns["IzdNar"].Caption = "I narav";
            gv.Columns["IzdCl33"].Caption = "I Cla. 33";
            gv.Columns["IzdPdv"].Caption = "I pdv"; 
            gv.Columns["IzdUkupno"].Caption = "I Ukupno"; 

            // Dojava holds IDOK and is shown through an image combo editor from Editors.SklIdok.
            gv.Columns["Dojava"].ColumnEdit = Editors.SklIdok(new RepositoryItemImageComboBox());


            SetGridFilterOperators(gv);

            // ID stays hidden but still drives the descending sort, matching the query's order so
            // higher IDs come first.
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }

    }
}
