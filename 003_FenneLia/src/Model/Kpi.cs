/*
 * Holds Godina, KPISts and three descriptive strings under IDPod, and owns a KpiDet list whose
 * rows point back through their Kpi property.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Kpi
    {
        /// <summary>
        /// Starts KpiDet empty so rows can be added to a new instance.
        /// </summary>
        public Kpi()
        {
            this.KpiDet = new BindingList<KpiDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int Godina { get; set; }
        public int KPISts { get; set; }
        public string NositeljDjelatnosti { get; set; }
        public string Adresa { get; set; }
        public string NazivDjelatnosti { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual BindingList<KpiDet> KpiDet { get; set; }
    }
}
