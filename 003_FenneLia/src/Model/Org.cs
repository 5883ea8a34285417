/*
 * Row of the Org table and principal of three required links: SklInv, SklMod and SklZal rows each
 * point to it through IDOrg. IDOrgNadredjen is a nullable column with no relationship mapped.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Org
    {
        /// <summary>
        /// Starts each collection empty, so children can be added before the Org is saved.
        /// </summary>
        public Org()
        {
            this.SklInv = new BindingList<SklInv>();
            this.SklMod = new BindingList<SklMod>();
            this.SklZal = new BindingList<SklZal>();
        }

        public int ID { get; set; }
        public int IDPod { get; set; }
        public int OJ { get; set; }
        public string Naziv { get; set; }
        public string NazivKratki { get; set; }
        public string Adresa { get; set; }
        public int TIPOJ { get; set; }
        public int? IDOrgNadredjen { get; set; }
        public DateTime SysTime { get; set; }
        public int SysUser { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<SklInv> SklInv { get; set; }
        public virtual BindingList<SklMod> SklMod { get; set; }
        public virtual BindingList<SklZal> SklZal { get; set; }
    }
}
