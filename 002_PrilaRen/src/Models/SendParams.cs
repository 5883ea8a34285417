/*
 * Request body carrying the document to send as one XML string.
 */
namespace PrilaRen.Models
{
    public class SendParams
    {
        /// <summary>UBL 2.1 XML dokumenta</summary>
        [Required]
        public string File { get; set; }
    }
}
