namespace PrilaRen.Models
{
    /// <summary>
    /// Stavka izlaznog spremnika: ista polja kao odgovor na slanje.
    /// </summary>
    public class QueryOutboxResponse : SendResponse
    {
    }
}
