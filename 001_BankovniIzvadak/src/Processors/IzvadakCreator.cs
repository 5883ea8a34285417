/*
 * Serialises a parsed statement back into fixed-width text, record by record through
 * LinijaTeksta.LinijaToString, either as a string or to a file.
 */
using BankovniIzvadak.Model;
using BankovniIzvadak.ModelIzvadak;
using System.Text;

namespace BankovniIzvadak.Processors
{
    class IzvadakCreator
    {
        Izvadak izv;
        public IzvadakCreator(Izvadak i)
        {
            izv = i;
        }
        public override string ToString()
        {
            return CreateString();
        }
        public void ToFile(string fileName)
        {
            // Written with the windows-1250 code page, the same one IzvadakProcesor reads with.
            System.IO.File.WriteAllText(fileName, CreateString(), Encoding.GetEncoding("windows-1250"));
        }
        private string CreateString()
        {
            string s = "";
            // Order: label, then for each group its start, transactions and end, then the two
            // closing records.
            s += LinijaTeksta.LinijaToString(izv.Labela);
            foreach (GrupaPodataka g in izv.Grupe)
            {
                s += LinijaTeksta.LinijaToString(g.Pocetak);
                foreach (R905_Transakcija r in g.Transakcije)
                {
                    s += LinijaTeksta.LinijaToString(r);
                }
                s += LinijaTeksta.LinijaToString(g.Kraj);
            }
            s += LinijaTeksta.LinijaToString(izv.ZakljucniSlog);
            s += LinijaTeksta.LinijaToString(izv.ZakljucniSlogDatoteke);
            return s;
        }
    }
}
