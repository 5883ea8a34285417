/*
 * Pairs an int Br with IDPod, IDPProstor, IDBlagajna and Godina, and links virtually to the
 * related Pod and PProstor; unlike most classes here it has no ID or Sys columns.
 */
namespace FenneLia.Model
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RacFiskBr
    {
        public int IDPod { get; set; }
        public int IDPProstor { get; set; }
        public int IDBlagajna { get; set; }
        public int Godina { get; set; }
        public int Br { get; set; }
    
        public virtual Pod Pod { get; set; }
        public virtual PProstor PProstor { get; set; }
    }
}
