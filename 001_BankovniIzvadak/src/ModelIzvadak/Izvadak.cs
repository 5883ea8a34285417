/*
 * Gathers one statement file: the R900_Labela header, the list of GrupaPodataka groups,
 * R909_ZakljucniSlog and the R999 closing record. The constructor creates only Grupe and
 * ZakljucniSlogDatoteke, so Labela and ZakljucniSlog stay null until set.
 */
using System.Collections.Generic;

namespace BankovniIzvadak.ModelIzvadak
{
    public class Izvadak
    {
        public string ImeDatoteke { get; set; }
        public R900_Labela Labela { get; set; }
        public List<GrupaPodataka> Grupe { get; set; }
        public R909_ZakljucniSlog ZakljucniSlog { get; set; }
        public R999_ZakljucniSlogDatoteke ZakljucniSlogDatoteke { get; set; }
        public Izvadak()
        {
            Grupe = new List<GrupaPodataka>();
            ZakljucniSlogDatoteke = new R999_ZakljucniSlogDatoteke();
        }
    }
}
