/*
 * Keyed by the string ID that Ozv rows reference through OZN; the constructor gives the Ozv
 * collection an empty list.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Ozn
    {
        public Ozn()
        {
            this.Ozv = new BindingList<Ozv>();
        }

        public string ID { get; set; }
        public string Opis { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<Ozv> Ozv { get; set; }
    }
}
