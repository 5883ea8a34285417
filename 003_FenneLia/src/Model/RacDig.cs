/*
 * Stores one row of e-document data tied to a Rac through IDRac. Its fields prefixed eRac_ carry
 * an id, a sent or received date, a document number, a status, a document type and business
 * details, next to the SysUser, SysTime and SysVer columns that many classes here share.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RacDig
    {
        public int ID { get; set; }
        public int ERacType { get; set; }
        public int IDRac { get; set; }
        public int eRac_ElectroincId { get; set; }
        public System.DateTime eRac_SentRecievedDate { get; set; }
        public string eRac_DocumentNr { get; set; }
        public int eRac_StatusId { get; set; }
        public string eRac_StatusName { get; set; }
        public int eRac_DocumentTypeId { get; set; }
        public string eRac_DocumentTypeName { get; set; }
        public string eRac_BusinessName { get; set; }
        public string eRac_BusinessNumber { get; set; }
        public string eRac_BusinessUnit { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
