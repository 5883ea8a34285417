/*
 * Result of sending a document: its ElectronicId, number, type, status, the recipient's business
 * number, unit and name, and the send time.
 */
using System;

namespace PrilaRen.Models
{
    public class SendResponse
    {
        public int ElectronicId { get; set; }
        public string DocumentNr { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public string RecipientBusinessNumber { get; set; }
        public string RecipientBusinessUnit { get; set; }
        public string RecipientBusinessName { get; set; }
        public DateTime Sent { get; set; }
    }
}
