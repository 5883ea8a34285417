/*
 * Holds a Stopa decimal with an OdDatuma date, KAMV, KAMGM and PROM ints and the Sys fields, with
 * no logic.
 */
using System;

namespace FenneLia.Model
{
    public class Kamata
    {
        public int ID { get; set; }
        public int KAMV { get; set; }
        public System.DateTime OdDatuma { get; set; }
        public decimal Stopa { get; set; }
        public int KAMGM { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
