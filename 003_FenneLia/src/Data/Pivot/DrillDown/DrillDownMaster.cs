/*
 * Base for drill-down sources that, for the focused row of a grid view, either refill that grid
 * from a parameterised query or open an edit form. A subclass sets SqlQuery and DrillType in its
 * constructor and overrides GetParamsFromGrid for the query path or GetEditForm for the form path;
 * the base versions throw.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Common;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Data.Pivot.DrillDown
{
    public abstract class DrillDownMaster
    {
        internal string SqlQuery = "";

        internal DrillType DrillType;

        public void GetData(GridView gv)
        {
            if (DrillType != DrillType.Form)
            {
                FenneLiaEntities en = new FenneLiaEntities();

                var da = en.CreateDataAdapter(SqlQuery);
                // Parameters have to be added before Fill, because SqlQuery refers to them by
                // name.
                GetParamsFromGrid(gv, da);

                gv.GridControl.DataSource = null;
                DataTable rn = new DataTable();
                da.Fill(rn);

                gv.GridControl.DataSource = rn;
                gv.PopulateColumns();
            }
            else
            {
                GetEditForm(gv);
            }
        }

        public virtual void GetEditForm(GridView gv)
        {
            throw new Exception("Get edit not implemented");
        }

        public virtual void GetParamsFromGrid(GridView gv, DbDataAdapter da)
        {
            throw new Exception("Get parameters not implemented");
        }
    }
}
