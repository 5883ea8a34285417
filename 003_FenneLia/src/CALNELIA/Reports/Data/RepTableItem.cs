/*
 * Holds an identifier and a name, both as strings.
 */
namespace CALNELIA.Reports.Data
{
    public class RepTableItem
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
