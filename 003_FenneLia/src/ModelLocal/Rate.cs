/*
 * Rate holds a list number, its creation and application dates, and one RateDetail per entry in
 * Valute. Each RateDetail has an id, a code, a unit count, and buy, middle and sell values.
 */
using System;
using System.Collections.Generic;

namespace FenneLia.ModelLocal
{
    internal class Rate
    {
        public int No { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateApplication { get; set; }

        public List<RateDetail> Valute { get; set; }

        public Rate()
        {
            // Starts Valute as an empty list so that details can be added without a null check.
            this.Valute = new List<RateDetail>();
        }
    }

    internal class RateDetail
    {
        public int IDVal { get; set; }

        public string ValCode { get; set; }

        public int Units { get; set; }

        public decimal Buy { get; set; }

        public decimal Middle { get; set; }

        public decimal Sell { get; set; }
        
    }
}
