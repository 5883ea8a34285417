/*
 * Keyed by IDPod, which the context marks as not database-generated, so the caller sets it and at
 * most one row exists per IDPod; no navigation links it to Pod.
 */
using System;

namespace FenneLia.Model
{
    public class PdvPodaci
    {
        public int IDPod { get; set; }
        public string Naziv { get; set; }
        public string OIB { get; set; }
        public string Mjesto { get; set; }
        public string Ulica { get; set; }
        public string Broj { get; set; }
        public string Ime { get; set; }
        public string Prezime { get; set; }
        public string Ispostava { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public string PodrucjeDjelatnosti { get; set; }
        public string SifraDjelatnosti { get; set; }
    }
}
