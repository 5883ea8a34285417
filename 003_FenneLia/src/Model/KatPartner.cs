/*
 * Ties an IDPartner to IDKatCij, IDKatRab and IDKatPor between VrijediOd and VrijediDo, with NP
 * and the IUCE, IPOR, IKASA and IFAK ints, plus a Partner reference.
 */
using System;

namespace FenneLia.Model
{
    public class KatPartner
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDPartner { get; set; }
        public System.DateTime VrijediOd { get; set; }
        public System.DateTime VrijediDo { get; set; }
        public int NP { get; set; }
        public int IDKatCij { get; set; }
        /// <summary>
        /// IDKatRab and IDKatPor are nullable but IDKatCij is not, so IDKatCij always holds a
        /// number, 0 when unset.
        /// </summary>
        public Nullable<int> IDKatRab { get; set; }
        public Nullable<int> IDKatPor { get; set; }
        public int IUCE { get; set; }
        public int IPOR { get; set; }
        public int IKASA { get; set; }
        public int IFAK { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Partner Partner { get; set; }
    }
}
