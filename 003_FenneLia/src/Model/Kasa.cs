/*
 * Holds Kod, Naziv and VKK under IDPod, and owns a KasaDet list whose rows point back through
 * their Kasa property.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Kasa
    {
        /// <summary>
        /// Starts KasaDet empty so rows can be added at once.
        /// </summary>
        public Kasa()
        {
            this.KasaDet = new BindingList<KasaDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public string Kod { get; set; }
        public string Naziv { get; set; }
        public int VKK { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual BindingList<KasaDet> KasaDet { get; set; }
    }
}
