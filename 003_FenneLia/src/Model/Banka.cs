/*
 * Holds Naziv, VBDI and SWIFT strings plus IDDrz and PROM numbers; the virtual Drz reference sits
 * beside IDDrz, and nothing here keeps the two consistent.
 */
using System;

namespace FenneLia.Model
{
    public class Banka
    {
        public int ID { get; set; }
        public int IDDrz { get; set; }
        public string Naziv { get; set; }
        public string VBDI { get; set; }
        public string SWIFT { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Drz Drz { get; set; }
    }
}
