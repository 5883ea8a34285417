/*
 * Lists document templates for the grid, limited to the records whose IDPod equals
 * Cfg.Instance.IDPod. Templates can be opened in EditDocTemplate, but they cannot be created or
 * removed from this list. Delete only shows a refusal message, and GetDisableButtonList turns off
 * the Del, New and Ispis_Export buttons. SetGridColumns hides the ID and the auto-filter row, and
 * it orders rows by ID.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Raverus = Raverus.FiskalizacijaDEV;

namespace FenneLia.Data
{
    class SrcDocTemplate : MasterSource
    {
        public SrcDocTemplate()
        {
            SourceSet = typeof(DocTemplate);
            EditableFormType = typeof(Forms.EditDocTemplate);
        }

        public override LinqServerModeSource DataSource()
        {
            // The IDPod filter is part of the queryable, so in server mode it runs in the database
            // and templates with other IDPod values never reach the grid.
            LinqServerModeSource
                src = new LinqServerModeSource()
                {
                    QueryableSource =
                    ctx.DocTemplate
                    .Where(i => i.IDPod == Cfg.Instance.IDPod)
                    .Select(i => new
                    {
                        ID = i.ID,
                        VS = i.VS,
                        TemplateName = i.TemplateName
                    })
                };
            return src;
        }

        public override int Delete(Object id)
        {
            // Nothing is removed here; the method shows the message and returns 0.
            MessageBox.Show("Brisanje nije dozvoljeno!");
            return 0;
        }
        public override void RecInfo(Object id)
        {
            RecInfoMaster(id, "DocTemplate");
        }
        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            // This list turns off the auto-filter row, so users cannot filter by typing in a row
            // above the data.
            gv.OptionsView.ShowAutoFilterRow = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["VS"].Width = 60;
            gv.Columns["TemplateName"].Width = 400;

            gv.Columns["VS"].Caption = "VS";
            gv.Columns["TemplateName"].Caption = "Predložak za dokument";

            SetGridFilterOperators(gv);
            // Rows are sorted by the hidden ID in ascending order, so templates appear in ID order
            // even though that column is not shown.
            gv.Columns["ID"].SortOrder = ColumnSortOrder.Ascending;
        }
        /// <summary>
        /// The buttons returned here are disabled on the list, which matches the refusal in Delete.
        /// </summary>
        public override List<DataListButtons> GetDisableButtonList()
        {
            return new List<DataListButtons>() { DataListButtons.Del,
                                                  DataListButtons.New,
                                                  DataListButtons.Ispis_Export };
        }
    }
}
