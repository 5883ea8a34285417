/*
 * Pairs an int ID with one Line string and nothing else.
 */
namespace FenneLia.Model
{
    public class Cpr
    {
        public int ID { get; set; }
        public string Line { get; set; }
    }
}
