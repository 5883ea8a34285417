/*
 * Stores one Tecaj1 decimal for a Val on a Datum, with VRK and ValJed ints and a virtual Val link.
 * The property is named Tecaj1 because a C# member cannot share its class's name.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Tecaj
    {
        public int ID { get; set; }
        public System.DateTime Datum { get; set; }
        public int IDVal { get; set; }
        public int VRK { get; set; }
        public int ValJed { get; set; }
        public decimal Tecaj1 { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual Val Val { get; set; }
    }
}
