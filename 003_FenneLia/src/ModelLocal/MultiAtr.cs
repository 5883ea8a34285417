/*
 * Holds a named Path with a description and Sort and Column ints.
 */
namespace FenneLia.ModelLocal
{
    public class MultiAtr
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Desc { get; set; }
        public int Sort { get; set; }
        public int Column { get; set; }
    }
}
