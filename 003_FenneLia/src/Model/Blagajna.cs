/*
 * Holds BrojBlagajne, Opis, FISBRTIP and FISRACSLA under IDPod and IDPProstor; the virtual
 * PProstor reference is set separately from IDPProstor, with no check tying them together.
 */
using System;

namespace FenneLia.Model
{
    public class Blagajna
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDPProstor { get; set; }
        public int BrojBlagajne { get; set; }
        public string Opis { get; set; }
        public int FISBRTIP { get; set; }
        public int FISRACSLA { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual PProstor PProstor { get; set; }
    }
}
