/*
 * Key and Value strings held against IDPod and IDUsr numbers, with SysTime; the type declares no
 * ID property.
 */
using System;

namespace FenneLia.Model
{
    public class AppVal
    {
        public int IDPod { get; set; }
        public int IDUsr { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public System.DateTime SysTime { get; set; }
    }
}
