/*
 * Holds one row that links the item IDStv to a related item IDStvVeza. The row also carries a
 * check flag, two code and name pairs, a closing date, two integer codes, several amounts with
 * their currency names, and a GUID. It has no logic; the caller fills every field.
 */
using System;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Izvještaj SK-Analitika
    /// </summary>
    internal class SKHistItem
    {
        public bool Checked { get; set; }
        public int IDStv { get; set; }
        public int VS1 { get; set; }
        public string VSN1 { get; set; }

        /// <summary>
        /// Veza za IDStv za koji se poziva izvještaj
        /// </summary>
        public int IDStvVeza { get; set; }

        public int VS2 { get; set; }
        public string VSN2 { get; set; }

        public DateTime DatumZatvaranja { get; set; }

        public int IZAP { get; set; }
        public int IADD { get; set; }
        public decimal IznVal { get; set; }
        public string VALN1 { get; set; }
        public decimal IznStv { get; set; }
        public string VALN2 { get; set; }
        public decimal IznPrim { get; set; }

        public decimal IznSec { get; set; }
        public System.Guid GUID { get; set; }
    }
}
