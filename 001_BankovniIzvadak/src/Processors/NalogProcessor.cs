/*
 * Reads an order file and builds a Nalog by dispatching each 1000-character line on its record
 * type. A 300 sets the label, a 301 opens a group, a 309 joins the latest group, and a 399
 * replaces the closing record.
 */
using BankovniIzvadak.Model;
using BankovniIzvadak.ModelNalog;
using System;
using System.Text;

namespace BankovniIzvadak.Processors
{
    public class NalogProcessor
    {
        string[] lines;
        public Nalog Nalog { get; set; }
        public NalogProcessor(string fileName)
        {
            Nalog = new Nalog();
            Nalog.ImeDatoteke = fileName;
            lines = System.IO.File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250"));
        }
        public void Process()
        {
            int lineNo = 0;
            foreach (string s in lines)
            {
                lineNo++;
                LinijaTeksta li = new LinijaTeksta(s, lineNo);
                li.LineNo = lineNo;
                switch (li.TipSloga)
                {
                    case TipSloga.TS_300_Labela:
                        Nalog.Labela = new R300_Labela(li);
                        break;
                    case TipSloga.TS_301_VodeciSloGrupe:
                        // The new Grupa's default leading record is replaced at once by the parsed
                        // one.
                        Nalog.Grupa.Add(new Grupa());
                        Nalog.Grupa[Nalog.Grupa.Count - 1].VodeciSlog = new R301_VodeciSlog(li);
                        break;
                    case TipSloga.TS_309_PojedinacnaTransakcija:
                        // Needs a 301 earlier in the file. With no group yet, Count - 1 is -1 and
                        // the indexer throws.
                        Nalog.Grupa[Nalog.Grupa.Count - 1].Transakcije.Add(new R309_Transakcija(li));
                        break;
                    case TipSloga.TS_399_ZakljucnjiSlog:
                        Nalog.ZakljucniSlog = new R399_ZakljucniSlogDatoteke(li);
                        break;
                    default:
                        // Statement record types and any other code end processing with an
                        // exception.
                        throw new Exception("Not supported " + li.TipSloga.ToString());
                }
            }
        }

    }
}
