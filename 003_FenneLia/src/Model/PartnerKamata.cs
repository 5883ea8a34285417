/*
 * Stand-alone row keyed by ID; IDPod and IDPartner are plain ints with no relationship mapped in
 * the context.
 */
using System;

namespace FenneLia.Model
{
    public class PartnerKamata
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int DK { get; set; }
        public int IDPartner { get; set; }
        public int KAMV { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
