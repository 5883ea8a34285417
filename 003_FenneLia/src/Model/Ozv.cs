/*
 * Child of Ozn through the required string foreign key OZN, exposed as the Ozn1 navigation; ID is
 * its int key by convention.
 */
using System;

namespace FenneLia.Model
{
    public class Ozv
    {
        public int ID { get; set; }
        public string OZN { get; set; }
        public int Vri { get; set; }
        public string Naziv { get; set; }
        public int PROM { get; set; }
        public int Sort { get; set; }
        public string Reserved { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual Ozn Ozn1 { get; set; }
    }
}
