/*
 * Holds an export choice: a Name, an ExportType and a Sufix.
 */
namespace FenneLia.ModelLocal
{
    class ExportItem
    {
        public string Name { get; set; }
        public ExportType ExportType { get; set; }
        public string Sufix { get; set; }

        public ExportItem(string name, ExportType exportType, string sufix)
        {
            this.Name = name;
            this.ExportType = exportType;
            this.Sufix = sufix;
        }

        /// <summary>
        /// Lists show Name here, and a null Name formats as an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", Name);
        }
    }
}
