/*
 * Holds one row of a Kalk: Rbr, IDRoba, Kol, IDPorez and Stopa, and the Prim, Neto, Trosak, Marza
 * and VP figures, each a decimal stored as given.
 */
using System;

namespace FenneLia.Model
{
    public class KalkDet
    {
        public int ID { get; set; }
        public int IDKalk { get; set; }
        public int Rbr { get; set; }
        public int IDRoba { get; set; }
        public decimal Kol { get; set; }
        public decimal PrimCijena { get; set; }
        public int IDPorez { get; set; }
        public decimal Stopa { get; set; }
        /// <summary>
        /// None of these decimals is derived here; the class does not check that PrimRac, PrimOsn,
        /// PrimPor, Marza or VPRac agree with Kol or with one another.
        /// </summary>
        public decimal PrimRac { get; set; }
        public decimal PrimOsn { get; set; }
        public decimal PrimPor { get; set; }
        public decimal PrimRab { get; set; }
        public string Napomena { get; set; }
        public decimal NetoCijena { get; set; }
        public decimal Trosak { get; set; }
        public decimal Marza { get; set; }
        public decimal MarzaStopa { get; set; }
        public decimal VPCijena { get; set; }
        public decimal VPNeto { get; set; }
        public decimal VPStopa { get; set; }
        public decimal VPRac { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Kalk Kalk { get; set; }
    }
}
