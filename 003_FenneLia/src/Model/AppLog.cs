/*
 * Has the same six settable properties as AppErr, with no logic; the two types share no base
 * class, so a change to one does not reach the other.
 */
using System;

namespace FenneLia.Model
{
    public class AppLog
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public string Module { get; set; }
        public string Message { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
    }
}
