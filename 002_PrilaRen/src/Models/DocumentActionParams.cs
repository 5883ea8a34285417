/*
 * Request parameters naming one document by ElectronicId and the operation to apply to it.
 */
namespace PrilaRen.Models
{
    public class DocumentActionParams
    {
        public int ElectronicId { get; set; }
        public DocumentActionOperation Operation { get; set; }
    }
}
