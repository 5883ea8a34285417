/*
 * Selects the single document to receive by its ElectronicId.
 */
namespace PrilaRen.Models
{
    public class ReceiveParams
    {
        public int ElectronicId { get; set; }
    }
}
