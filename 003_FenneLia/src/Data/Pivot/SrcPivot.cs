/*
 * Base for pivot report sources: it holds the value-field definitions, the drill-down sources and
 * the target PivotGridControl, and turns each definition into a formatted grid field. Subclasses
 * fill DataFields in InitDataFields and override ShowReport and PostShowReport.
 */
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using FenneLia.Data.Pivot.DrillDown;
using System;
using System.Collections.Generic;

namespace FenneLia.Data.Pivot
{

    public abstract class SrcPivot
    {
        public List<DataField> DataFields { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public bool BindToChart { get; set; }
        public bool EnableTotalsOnGraph { get; set; }
        public PivotGridControl PV { get; set; }
        public InitialPivotParams InitialParams { get; set; }
        public List<DrillDownMaster> DrillDownSources { get; set; }

        public SrcPivot()
        {
            DataFields = new List<DataField>();
            // This virtual call runs the subclass override before the subclass constructor body,
            // so the override may use only DataFields, which is assigned above; subclass
            // constructors run after this constructor and can overwrite the settings that follow.
            InitDataFields();
            BindToChart = false;
            InitialParams = new InitialPivotParams();
            DrillDownSources = new List<DrillDown.DrillDownMaster>();
            EnableTotalsOnGraph = false;
        }


        public void DefaultFieldFormat(PivotGridField p)
        {
            p.CellFormat.FormatType = FormatType.Numeric;
            // N2 shows two decimals with group separators; AllowedAreas keeps value fields out of
            // the row, column and filter areas.
            p.CellFormat.FormatString = "N2";
            p.AllowedAreas = PivotGridAllowedAreas.DataArea;
        }

        public void AddDataFields()
        {
            foreach (FenneLia.Data.Pivot.DataField dbf in DataFields)
            {
                // The grid field name is "f" plus DbName (PrimRac becomes fPrimRac), which
                // subclasses rely on for GetFieldByName; Tag keeps the DataField ID. PV must be
                // set first.
                PivotGridField gf = new PivotGridField(dbf.DbName, dbf.Area);
                gf.Caption = dbf.Name;
                gf.Name = "f" + dbf.DbName;
                gf.Tag = dbf.ID;

                DefaultFieldFormat(gf);
                PV.Fields.Add(gf);
            }
        }
        public virtual void InitDataFields() { }
        public virtual void ShowReport(RunArgs args) { }
        public virtual void PostShowReport() { }
    }

    public class InitialPivotParams
    {
        public bool UseParams { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public InitialPivotParams()
        {
            UseParams = false;
        }
    }
}
