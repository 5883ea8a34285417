/*
 * Holds an SQL text with a title and subtitle; it has no behavior of its own.
 */
namespace FenneLia.ModelLocal
{
    internal class SQLItem
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string SQL { get; set; }
                       
    }
}
