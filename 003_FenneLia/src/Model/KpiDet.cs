/*
 * Holds one row of a Kpi: KPITip, IDOK, Nadnevak, optional IDRac and IDRacUlazni, Temeljnica and
 * Opis, and two decimal groups, Prim... and Izd..., each ending with an ...Ukupno value.
 */
using System;

namespace FenneLia.Model
{
    public class KpiDet
    {
        public int ID { get; set; }
        public int IDKpi { get; set; }
        public int KPITip { get; set; }
        public int IDOK { get; set; }
        public System.DateTime Nadnevak { get; set; }
        public Nullable<int> IDRac { get; set; }
        public Nullable<int> IDRacUlazni { get; set; }
        public string Temeljnica { get; set; }
        public string Opis { get; set; }
        public decimal PrimGot { get; set; }
        public decimal PrimTra { get; set; }
        public decimal PrimNar { get; set; }
        public decimal PrimPdv { get; set; }
        /// <summary>
        /// PrimUkupno and IzdUkupno are stored, not summed here; the class does not check them
        /// against the other fields in their group.
        /// </summary>
        public decimal PrimUkupno { get; set; }
        public decimal IzdGot { get; set; }
        public decimal IzdTra { get; set; }
        public decimal IzdNar { get; set; }
        public decimal IzdPdv { get; set; }
        public decimal IzdCl33 { get; set; }
        public decimal IzdUkupno { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Kpi Kpi { get; set; }
    }
}
