/*
 * Holds one interest-calculation period row; every member is a plain value except Dana, the day
 * count derived from the two dates.
 */
using System;

namespace FenneLia.ModelLocal
{
    internal class KamataItem
    {      
        public int Rb { get; set; }
        public DateTime Od { get; set; }
        public DateTime Do { get; set; }
        /// <summary>
        /// Counts both ends of the period: Od and Do on the same day give 0 + 1 = 1. TimeSpan.Days
        /// counts only whole days, so a time of day can lower the result.
        /// </summary>
        public int Dana { get
            {
                return (Do - Od).Days + 1;
            } }
        public decimal Glavnica { get; set; }
        public decimal GlavnicaZaPrikazSlozeniRacun { get; set; }
        public decimal Stopa { get; set; }
        public decimal Kamata { get; set; }
        public decimal Kamatnjak { get; set; }
        public decimal Ukupno { get; set; }
        public string Opis { get; set; }

    }
}
