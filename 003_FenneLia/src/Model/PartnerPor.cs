/*
 * Joins Partner and Poruka, both required, through IDPartner and IDPoruka; its timestamp column is
 * SysDate rather than SysTime.
 */
using System;

namespace FenneLia.Model
{
    public class PartnerPor
    {
        public int ID { get; set; }
        public int IDPartner { get; set; }
        public int IDPoruka { get; set; }
        public int VTXT { get; set; }
        public int SysUser { get; set; }
        public DateTime SysDate { get; set; }
        public byte[] SysVer { get; set; }

        public virtual Partner Partner { get; set; }
        public virtual Poruka Poruka { get; set; }
    }
}
