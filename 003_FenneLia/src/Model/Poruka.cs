/*
 * Principal of PartnerPor through IDPoruka. Poruka1 is mapped to the column Poruka, because a C#
 * member cannot share its class's exact name.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Poruka
    {
        public Poruka()
        {
            this.PartnerPor = new BindingList<PartnerPor>();
        }
        public int ID { get; set; }
        public string Kod { get; set; }
        public int VTXT { get; set; }
        public string Poruka1 { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<PartnerPor> PartnerPor { get; set; }
    }
}
