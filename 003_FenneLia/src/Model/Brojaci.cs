/*
 * Four int properties, IDPod, VS, Godina and Brojac, with no logic.
 */
namespace FenneLia.Model
{
    public class Brojaci
    {
        public int IDPod { get; set; }
        public int VS { get; set; }
        public int Godina { get; set; }
        public int Brojac { get; set; }
    }
}
