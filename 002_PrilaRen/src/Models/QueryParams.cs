using System;

namespace PrilaRen.Models
{
    /// <summary>
    /// Filter upita ulaznog/izlaznog spremnika; nezadana polja se ne filtriraju.
    /// </summary>
    public class QueryParams
    {
        public int? ElectronicId { get; set; }
        public int? StatusId { get; set; }
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
    }
}
