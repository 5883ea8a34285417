/*
 * Keyed by IDPod plus ID, so the same string ID may appear once for each IDPod.
 */
using System;

namespace FenneLia.Model
{
    public class OpcPod
    {
        public int IDPod { get; set; }
        public string ID { get; set; }
        public string Val { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
