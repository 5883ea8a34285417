/*
 * Holds only an ID, a Name and SysVer, without the SysUser or SysTime columns.
 */
namespace FenneLia.Model
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Test
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public byte[] SysVer { get; set; }
    }
}
