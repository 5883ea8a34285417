/*
 * String constants, each equal to its own member name, for referring to columns by name.
 */
namespace CALNELIA.Reports.Data
{
    internal class Cols
    {
        public const string Rb = "Rb";

        public const string Name = "Name";
        public const string From = "From";
        public const string To = "To";
        public const string Tbl = "Tbl";
        public const string Del = "Del";
        public const string Desc = "Desc";
    }
}
