using FenneLia.Model;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Single unknown IBAN with proposed partner insert
    /// </summary>
    public class PartnerNotFoundEntry
    {
        public string IBAN { get; set; }

        public Partner Partner { get; set; }

        public override string ToString()
        {
            // Pipe-separated line with an empty fourth field. Partner must be non-null or this
            // throws.
            return string.Format("{0}|{1}|{2}||{3}|{4}", IBAN, Partner.Naziv, Partner.Ulica, Partner.Mjesto, Partner.IDDrz);
        }
    }
}
