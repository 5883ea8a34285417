/*
 * Holds KAT1, Naziv, VrijediDo, IDVal, Rok and UVJPOR under IDPod, and owns a list of Uvj items.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Kat
    {
        /// <summary>
        /// Starts Uvj empty so items can be added to a new instance.
        /// </summary>
        public Kat()
        {
            this.Uvj = new BindingList<Uvj>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public string KAT1 { get; set; }
        public System.DateTime VrijediDo { get; set; }
        public string Naziv { get; set; }
        public int IDVal { get; set; }
        /// <summary>
        /// IDKasa is nullable while IDVal is not, so code reading it must handle the empty case.
        /// </summary>
        public Nullable<int> IDKasa { get; set; }
        public int Rok { get; set; }
        public int UVJPOR { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual BindingList<Uvj> Uvj { get; set; }
    }
}
