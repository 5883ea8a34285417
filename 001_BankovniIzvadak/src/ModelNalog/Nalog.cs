/*
 * The parsed or assembled order file: label, groups and closing record. ZakljucniSlog starts as a
 * default record with a zero count, while Labela stays null until set.
 */
using System.Collections.Generic;

namespace BankovniIzvadak.ModelNalog
{
    public class Nalog
    {
        public string ImeDatoteke { get; set; }
        public R300_Labela Labela { get; set; }
        public List<Grupa> Grupa { get; set; }
        public R399_ZakljucniSlogDatoteke ZakljucniSlog { get; set; }
        public Nalog()
        {
            Grupa = new List<Grupa>();
            ZakljucniSlog = new R399_ZakljucniSlogDatoteke();
        }
    }
}
