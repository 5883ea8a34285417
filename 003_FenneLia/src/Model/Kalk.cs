/*
 * Holds a header with IDRacUlazni, IDPartner, VS, two dates, Napomena and Broj, and owns a KalkDet
 * list whose rows point back through their Kalk property.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Kalk
    {
        /// <summary>
        /// Starts KalkDet empty so rows can be added to a new object straight away.
        /// </summary>
        public Kalk()
        {
            this.KalkDet = new BindingList<KalkDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDRacUlazni { get; set; }
        public int IDPartner { get; set; }
        public int VS { get; set; }
        public System.DateTime DatIsporuke { get; set; }
        public System.DateTime DatIzrade { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public string Broj { get; set; }
        public virtual BindingList<KalkDet> KalkDet { get; set; }
    }
}
