/*
 * Describes one selectable pivot data column: its display caption, database column name, whether
 * it starts selected, and the pivot area it goes to.
 */
using DevExpress.XtraPivotGrid;

namespace FenneLia.Data.Pivot
{
    public class DataField
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string DbName { get; set; }
        public bool Checked { get; set; }
        public PivotArea Area { get; set; }

        public DataField(int id, string name, string dbName, bool _checked, PivotArea area)
        {
            ID = id;
            Name = name;
            DbName = dbName;
            Checked = _checked;
            Area = area;
        }
    }
}
