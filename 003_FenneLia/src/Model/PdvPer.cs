/*
 * Principal of Pdv, whose rows point to it through the required IDPdvPer. The OtvPrim date and
 * user are required, while the OtvSec and Zat pairs are nullable, so a row can be saved with only
 * the first pair filled.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class PdvPer
    {
        public PdvPer()
        {
            Pdv = new BindingList<Pdv>();
        }

        public int ID { get; set; }
        public int IDPod { get; set; }
        public DateTime DatPoc { get; set; }
        public DateTime DatZav { get; set; }
        public int PER { get; set; }
        public DateTime OtvPrimDat { get; set; }
        public int OtvPrimIDUsr { get; set; }
        public DateTime? OtvSecDat { get; set; }
        public int? OtvSecIDUsr { get; set; }
        public DateTime? ZatDat { get; set; }
        public int? ZatIDUsr { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<Pdv> Pdv { get; set; }
    }
}
