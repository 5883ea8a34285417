/*
 * Builds the text of an order file from a Nalog, computing group and file totals while writing.
 */
using BankovniIzvadak.Model;
using BankovniIzvadak.ModelNalog;
using System.Linq;

namespace BankovniIzvadak.Processors
{
    public class NalogCreator
    {
        Nalog nalog;
        public NalogCreator(Nalog nalog)
        {
            this.nalog = nalog;
        }
        public string ToTxtData()
        {
            string s = "";
            s += LinijaTeksta.LinijaToString(nalog.Labela);
            foreach (Grupa g in nalog.Grupa)
            {
                string tmp = "";
                int tmpCounter = 0;
                decimal amount = 0;
                // Transactions are rendered into tmp first so the leading record, which precedes
                // them, can carry their count and sum. Amounts of 10.00 and 5.50 give a count of 2
                // and a total of 15.50.
                foreach (R309_Transakcija r in g.Transakcije)
                {
                    tmp += LinijaTeksta.LinijaToString(r);
                    tmpCounter++;
                    amount += r.Iznos;
                }
                // This changes the Nalog's own records, not a copy.
                g.VodeciSlog.UkupanBrojNaloga = tmpCounter;
                g.VodeciSlog.UkupanIznosNaloga = amount;
                s += LinijaTeksta.LinijaToString(g.VodeciSlog);
                s += tmp;
            }
            // The file count covers every transaction in every group.
            nalog.ZakljucniSlog.UkupanBrojNaloga = nalog.Grupa.Sum(g => g.Transakcije.Count);
            s += LinijaTeksta.LinijaToString(nalog.ZakljucniSlog);
            return s;
        }
    }
}
