/*
 * Principal of PorezDet, whose rows point here through the required IDPorez; the constructor gives
 * the collection an empty list so details can be added before saving.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Porez
    {
        public Porez()
        {
            PorezDet = new BindingList<PorezDet>();
        }

        public int ID { get; set; }
        public string Kod { get; set; }
        public string Naziv { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<PorezDet> PorezDet { get; set; }
    }
}
