/*
 * Pairs an integer ID with a Name; its string form is only the Name.
 */
namespace FenneLia.PDVData.Data
{
    class Item
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return $"{Name}";
        }
    }

}
