/*
 * Holds a named Value with an ImportSpec string and Sort and Column ints.
 */
using DevExpress.XtraEditors.Controls;

namespace FenneLia.ModelLocal
{
    public class DodAtr
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string ImportSpec { get; set; }
        public int Sort { get; set; }
        public int Column { get; set; }
    }
}
