/*
 * One received document as the inbox query returns it: id, number, type, status, the sender's
 * business number, unit and name, and the send time. Delivered is nullable, so a document may have
 * no delivery time.
 */
using System;

namespace PrilaRen.Models
{
    public class QueryInboxResponse
    {
        public int ElectronicId { get; set; }
        public string DocumentNr { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public string SenderBusinessNumber { get; set; }
        public string SenderBusinessUnit { get; set; }
        public string SenderBusinessName { get; set; }
        public DateTime Sent { get; set; }
        public DateTime? Delivered { get; set; }
    }
}
