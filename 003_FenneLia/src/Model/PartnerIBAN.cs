/*
 * Required child of Partner through IDPartner; a partner may hold several rows, and nothing here
 * orders them by Prioritet.
 */
using System;

namespace FenneLia.Model
{
    public class PartnerIBAN
    {
        public int ID { get; set; }
        public int IDPartner { get; set; }
        public int Prioritet { get; set; }
        public string IBAN { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual Partner Partner { get; set; }
    }
}
