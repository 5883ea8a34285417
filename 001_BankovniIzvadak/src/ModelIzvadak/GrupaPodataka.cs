/*
 * Holds one data group: its R903_GrupaPocetak opening record, the R905_Transakcija records and the
 * R907_GrupaKraj closing record. The constructor creates all three, so none starts null.
 */
using System.Collections.Generic;

namespace BankovniIzvadak.ModelIzvadak
{
    public class GrupaPodataka
    {
        public R903_GrupaPocetak Pocetak { get; set; }
        public List<R905_Transakcija> Transakcije { get; set; }
        public R907_GrupaKraj Kraj { get; set; }
        public GrupaPodataka()
        {
            Pocetak = new R903_GrupaPocetak();
            Transakcije = new List<R905_Transakcija>();
            Kraj = new R907_GrupaKraj();
        }
    }
}
