namespace PrilaRen.Models
{
    /// <summary>
    /// Bez polja: šalju se samo pristupni podaci, ElectronicId ide u adresu.
    /// </summary>
    public class NotifyImportParams
    {
    }

    public class NotifyImportResponse
    {
        public string Status { get; set; }
    }
}
