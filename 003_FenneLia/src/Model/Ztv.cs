/*
 * Links two Stv rows through IDStv and IDStvVeza, with a GUID, a DatumZatvaranja date, IZAP and
 * IADD ints and the IznVal, IznPrim, IznSec and IznStv amounts. Its version column is named
 * SysVersion, not SysVer as elsewhere.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Ztv
    {
        public int ID { get; set; }
        public int IDStv { get; set; }
        public int IDStvVeza { get; set; }
        public System.Guid GUID { get; set; }
        public System.DateTime DatumZatvaranja { get; set; }
        public int IZAP { get; set; }
        public int IADD { get; set; }
        public decimal IznVal { get; set; }
        public decimal IznPrim { get; set; }
        public decimal IznSec { get; set; }
        public decimal IznStv { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVersion { get; set; }
    
        /// <summary>
        /// Stv and Stv1 are both Stv links; their names do not show which key each one follows.
        /// </summary>
        public virtual Stv Stv { get; set; }
        public virtual Stv Stv1 { get; set; }
    }
}
