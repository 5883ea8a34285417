/*
 * Pairs an untyped identifier with a display name, so any key type fits.
 */
namespace CALNELIA.Reports.Data
{
    public class IdItem
    {
        public object Id { get; set; }
        public string Name { get; set; }
    }


}
