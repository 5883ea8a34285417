/*
 * MarkPaidParams carries a document's ElectronicId with the payment date, amount and method code.
 * MarkPaidResponse returns the ElectronicId with the resulting status id and name.
 */
using System;

namespace PrilaRen.Models
{
    public class MarkPaidParams
    {
        public int ElectronicId { get; set; }

        public DateTime PaymentDate { get; set; }

        public decimal PaymentAmount { get; set; }

        public int PaymentMethod { get; set; }
    }

    public class MarkPaidResponse
    {
        public int ElectronicId { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
    }
}
