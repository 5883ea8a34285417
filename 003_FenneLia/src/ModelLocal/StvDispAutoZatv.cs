/*
 * Extends StvDisp with an eligibility flag and a role of Master, Slave or NotForClosing.
 */
namespace FenneLia.ModelLocal
{
    internal class StvDispAutoZatv : StvDisp
    {
        public enum AutZatvType
        {
            Master,
            Slave,
            NotForClosing
        }

        public bool IsEligible { get; set; }

        public AutZatvType ZatvType { get; set; }
    }
}
