/*
 * Reads a statement file and builds an Izvadak by dispatching each line on its three-digit record
 * type. Lines are handled in file order: a 900 label opens a new group list, a 903 starts a group,
 * and 905 and 907 records attach to the most recently created group. Check compares each group's
 * closing totals with the sums of its transactions.
 */
using BankovniIzvadak.Model;
using BankovniIzvadak.ModelIzvadak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BankovniIzvadak.Processors
{
    public class IzvadakProcesor
    {
        string[] lines;
        public Izvadak Izvadak { get; set; }
        public IzvadakProcesor(string fileName)
        {
            Izvadak = new Izvadak();
            Izvadak.ImeDatoteke = fileName;
            // The whole file is read in the constructor, and Process works on this array.
            lines = System.IO.File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));
        }
        public void Process()
        {
            int lineNo = 0;
            foreach (string s in lines)
            {
                lineNo++;
                // Throws ArgumentException for any line that is not exactly 1000 characters; line
                // numbers start at 1.
                LinijaTeksta li = new LinijaTeksta(s, lineNo);
                switch (li.TipSloga)
                {
                    case TipSloga.TS_900_Labela:
                        Izvadak.Labela = new R900_Labela(li);
                        // A label replaces the group list, so any groups read before it are
                        // discarded.
                        Izvadak.Grupe = new List<GrupaPodataka>();
                        break;
                    case TipSloga.TS_903_VodeciSlogGrupePodataka:
                        {
                            GrupaPodataka grupa = new GrupaPodataka();
                            Izvadak.Grupe.Add(grupa);
                        }
                        Izvadak.Grupe[Izvadak.Grupe.Count - 1].Pocetak = new R903_GrupaPocetak(li);
                        // Each group gets its own transaction list for the 905 records that
                        // follow.
                        Izvadak.Grupe[Izvadak.Grupe.Count - 1].Transakcije = new List<R905_Transakcija>();
                        break;
                    case TipSloga.TS_905_PojedinacnaTransakcija:
                        Izvadak.Grupe[Izvadak.Grupe.Count - 1].Transakcije.Add(new R905_Transakcija(li));
                        break;
                    case TipSloga.TS_907_ZakljucniSlogGrupePodataka:
                        Izvadak.Grupe[Izvadak.Grupe.Count - 1].Kraj = new R907_GrupaKraj(li);
                        break;
                    case TipSloga.TS_909_ZakljucniSlogPaketa:
                        Izvadak.ZakljucniSlog = new R909_ZakljucniSlog(li);
                        break;
                    case TipSloga.TS_999_ZakljucnjiSlogDatoteke:
                        Izvadak.ZakljucniSlogDatoteke = new R999_ZakljucniSlogDatoteke(li);
                        break;
                    default:
                        // Any other record type, including order-file types, stops processing with
                        // an exception.
                        throw new Exception("Not supported " + li.TipSloga.ToString());
                }
            }
        }
        private void Check()
        {
            foreach (GrupaPodataka item in Izvadak.Grupe)
            {
                // Transactions marked 10 are summed against UkupniDugovniPromet, and those marked
                // 20 against UkupniPotrazniPromet. For example, 10-marked amounts of 5.00 and 3.00
                // must match a total of 8.00, or an exception reports both values.
                decimal dugovni = item.Transakcije.Where(x => x.OznakaTransakcije == 10).Sum(x => x.Iznos);
                decimal potrazni = item.Transakcije.Where(x => x.OznakaTransakcije == 20).Sum(x => x.Iznos);
                if (item.Kraj.UkupniDugovniPromet != dugovni)
                    throw new Exception($"Dugovni promet nije jednak! Ukupno:{item.Kraj.UkupniDugovniPromet} Transakcije{dugovni}");
                if (item.Kraj.UkupniPotrazniPromet != potrazni)
                    throw new Exception($"Potražni promet nije jednak! Ukupno:{item.Kraj.UkupniPotrazniPromet} Transakcije{potrazni}");

            }
        }
    }
}
