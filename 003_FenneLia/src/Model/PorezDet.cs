/*
 * Child of Porez through IDPorez and principal of three links: PdvDet and Uvj point to it through
 * IDPorezDet, RacDet through IDPorDet. Stopa matches none of the narrower precision rules, so it
 * is stored with two decimals; the three collections start empty.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class PorezDet
    {
        public PorezDet()
        {
            PdvDet = new BindingList<PdvDet>();
            RacDet = new BindingList<RacDet>();
            Uvj = new BindingList<Uvj>();
        }

        public int ID { get; set; }
        public int IDPorez { get; set; }
        public decimal Stopa { get; set; }
        public DateTime DatumPrimjene { get; set; }
        public DateTime DatumDo { get; set; }
        public string Napomena { get; set; }
        public int PORTIP { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<PdvDet> PdvDet { get; set; }
        public virtual Porez Porez { get; set; }
        public virtual BindingList<RacDet> RacDet { get; set; }
        public virtual BindingList<Uvj> Uvj { get; set; }
    }
}
