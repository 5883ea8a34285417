/*
 * Pairs an Element string with its Count.
 */
namespace FenneLia.ModelLocal
{
    class DuplicateElement
    {
        public string Element { get; set; }
        public int Count { get; set; }
    }
}
