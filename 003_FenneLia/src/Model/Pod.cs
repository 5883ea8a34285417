/*
 * Principal of RacFiskBr and Uvj, both through IDPod. Its ID is not generated by the database, so
 * code assigns it before insert. DigCert is a byte array but not a row version, since only SysVer
 * and SysVersion are mapped that way.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Pod
    {
        public Pod()
        {
            this.RacFiskBr = new BindingList<RacFiskBr>();
            this.Uvj = new BindingList<Uvj>();
        }
        public int ID { get; set; }
        public string Naziv { get; set; }
        public int IDPartner { get; set; }
        public byte[] DigCert { get; set; }
        public string DigCertPass { get; set; }
        public int DigCertType { get; set; }
        public string OIB { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<RacFiskBr> RacFiskBr { get; set; }
        public virtual BindingList<Uvj> Uvj { get; set; }
    }
}
