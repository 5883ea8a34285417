/*
 * Supplies the bank list for a master grid. The constructor registers Banka as the entity set and
 * EditBanka as its edit form. DataSource builds a server-mode query that joins each bank to its
 * country, and SetGridColumns sets up the columns named by that query's projection. Delete removes
 * one bank and saves at once, and RecInfo passes the id with the entity name to the shared
 * record-info helper.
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
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Raverus = Raverus.FiskalizacijaDEV;

namespace FenneLia.Data
{
    class SrcBnk : MasterSource
    {
        public SrcBnk()
        {
            SourceSet = typeof(Banka);
            EditableFormType = typeof(Forms.EditBanka);
        }
        public override LinqServerModeSource DataSource()
        {
            // The inner join on IDDrz = Drz.ID leaves out any bank whose IDDrz matches no country
            // row. The projected property names become the grid column keys, so renaming one means
            // changing SetGridColumns as well.
            LinqServerModeSource
                src = new LinqServerModeSource()
                {
                    QueryableSource =
                    ctx.Banka.Join(ctx.Drz,
                    i => i.IDDrz,
                    d => d.ID,
                    (i, d) => new
                    {
                        ID = i.ID,
                        Kod3 = d.Kod3,
                        Drzava = d.Naziv,
                        Naziv = i.Naziv,
                        VBDI = i.VBDI,
                        SWIFT = i.SWIFT,
                        PROM = i.PROM,
                    })
                };
            return src;
        }
        public override int Delete(Object id)
        {
            // A new context is created here instead of using the ctx the query reads from, and
            // SaveChanges commits the removal immediately. The method returns 0 in every case.
            FenneLiaEntities ctx = new FenneLiaEntities();
            Banka Rec = ctx.Banka.Find(id);

            ctx.Banka.Remove(Rec);
            ctx.SaveChanges();

            return 0;
        }
        public override void RecInfo(Object id)
        {
            RecInfoMaster(id, "Banka");
        }
        public override void SetGridColumns(GridView gv)
        {
            // With auto width off, the fixed widths below are kept instead of being stretched to
            // fit the view.
            gv.OptionsView.ColumnAutoWidth = false;

            // ID and PROM stay in the query but are hidden, and each string key here must match a
            // property name from DataSource.
            gv.Columns["ID"].Visible = false;
            gv.Columns["PROM"].Visible = false;
            gv.Columns["Kod3"].Width = 50;
            gv.Columns["Drzava"].Width = 200;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["VBDI"].Width = 150;
            gv.Columns["SWIFT"].Width = 150;

            gv.Columns["VBDI"].Caption = "Vodeći broj banke";

            SetGridFilterOperators(gv);
        }
    }
}
