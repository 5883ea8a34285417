/*
 * Holds five decimal totals (Rab, RabPosto, Rac, Izn, Por), which Clear resets to zero together so
 * the object can be reused.
 */
namespace FenneLia.Forms.Helper
{
    class RacTotals
    {
        public decimal Rab { get; set; }
        public decimal RabPosto { get; set; }
        public decimal Rac { get; set; }
        public decimal Izn { get; set; }
        public decimal Por { get; set; }

        public void Clear()
        {
            Rab = 0;
            RabPosto = 0;
            Rac = 0;
            Por = 0;
            Izn = 0;
        }
    }
}
