namespace PrilaRen.Models
{
    /// <summary>
    /// Pristupni podaci: Client ih spaja u tijelo svakog zahtjeva.
    /// </summary>
    public class Credentials
    {
        [Required]
        public string Username { get; set; }

        [Required]
        public string Password { get; set; }

        /// <summary>OIB tvrtke</summary>
        [Required]
        public string CompanyId { get; set; }

        [Required]
        public string SoftwareId { get; set; }
    }
}
