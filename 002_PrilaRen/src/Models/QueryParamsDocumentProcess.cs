namespace PrilaRen.Models
{
    /// <summary>
    /// Upit statusa obrade poslanog dokumenta po broju i godini računa.
    /// </summary>
    public class QueryParamsDocumentProcess : QueryParams
    {
        public string InvoiceNumber { get; set; }
        public int? InvoiceYear { get; set; }
    }
}
