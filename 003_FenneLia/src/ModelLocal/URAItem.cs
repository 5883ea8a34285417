/*
 * Holds a Stopa with its matching Porez and Osnovica amounts; nothing is computed.
 */
namespace FenneLia.ModelLocal
{
    internal class URAItem
    {
        public decimal Stopa { get; set; }

        public decimal Porez { get; set; }

        public decimal Osnovica { get; set; }
    }
}
