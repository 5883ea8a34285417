/*
 * Describes where a property sits in a fixed-width record and which converter turns it into text;
 * Od and Do are 1-based inclusive positions.
 */
using BankovniIzvadak.Converters;
using System;

namespace BankovniIzvadak.Model
{
    public class PoljeAttribute : Attribute
    {
        public int Rbr { get; set; }
        public string Naziv { get; set; }
        public string Opis { get; set; }
        public int Od { get; set; }
        public int Do { get; set; }
        public Type TipConvertera { get; set; }
        public TipPolja Vrsta { get; set; }
        public PoljeAttribute()
        {

        }
        public PoljeAttribute(int rbr, string naziv, string opis, int _od, int _do, Type tip,TipPolja vrsta)
        {
            Rbr = rbr;
            Naziv = naziv;
            Opis = opis;
            Od = _od;
            Do = _do;
            TipConvertera = tip;
            Vrsta = vrsta;
        }
        /// <summary>
        /// Converts the 1-based positions to a zero-based start and a length: Od 22 and Do 24 give
        /// Pocetak 21 and Duzina 3.
        /// </summary>
        public int Pocetak { get { return Od - 1; } }
        public int Duzina { get { return Do - Od + 1; } }
        public override string ToString()
        {
            return $"{Rbr} {Naziv} {Opis} {Od} {Do} ";
        }
    }
}
