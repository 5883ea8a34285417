/*
 * Holds Sifra, Naziv and SortOrder under IDPod with a KLSTIP number, PROM and the Sys fields, as
 * settable data with no logic.
 */
using System;

namespace FenneLia.Model
{
    public class Klas
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int KLSTIP { get; set; }
        public string Sifra { get; set; }
        public string Naziv { get; set; }
        public int SortOrder { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
