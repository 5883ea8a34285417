/*
 * One group of an order: a leading 301 record followed by its 309 transactions, both created empty
 * so a new group can be filled directly.
 */
using System.Collections.Generic;

namespace BankovniIzvadak.ModelNalog
{
    public class Grupa
    {
        public R301_VodeciSlog VodeciSlog { get; set; }
        public List<R309_Transakcija> Transakcije { get; set; }
        public Grupa()
        {
            VodeciSlog = new R301_VodeciSlog();
            Transakcije = new List<R309_Transakcija>();
        }
    }
}
