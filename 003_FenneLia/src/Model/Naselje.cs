/*
 * Required child of Posta through IDPosta; the Posta navigation and Posta.Naselje are the two ends
 * of that link.
 */
using System;

namespace FenneLia.Model
{
    public class Naselje
    {
        public int ID { get; set; }
        public int IDPosta { get; set; }
        public string Naziv { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Posta Posta { get; set; }
    }
}
