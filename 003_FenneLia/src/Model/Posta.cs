/*
 * Principal of Naselje, whose rows point here through the required IDPosta; IDDrz has no
 * relationship mapped, and the Naselje collection starts empty for new instances.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Posta
    {
        public Posta()
        {
            Naselje = new BindingList<Naselje>();
        }

        public int ID { get; set; }
        public int IDDrz { get; set; }
        public string PTT { get; set; }
        public string Naziv { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<Naselje> Naselje { get; set; }
    }
}
