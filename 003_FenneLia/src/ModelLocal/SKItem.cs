/*
 * Holds one row of a proposal for closing SK items. Master and detail rows share this shape, and
 * RowType is of type Tip. Iznos is split into a debit view and a credit view by IDP, so at most
 * one of IznosDuguje and IznosPotrazuje carries the amount.
 */
namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Stavka prijedloga zatvaranja SK (master i detalji)
    /// </summary>
    public class SKItem
    {
        public int ID { get; set; }
        public Tip RowType { get; set; }
        public int IDP { get; set; }
        public int VS { get; set; }
        public string VSName { get; set; }
        public string ValN { get; set; }
        public decimal Iznos { get; set; }
        /// <summary>
        /// With IDP equal to Enums.IDP.Duguje and Iznos 150, IznosDuguje is 150 and IznosPotrazuje
        /// is 0. An IDP matching neither value gives 0 on both sides.
        /// </summary>
        public decimal IznosDuguje
        {
            get { return IDP == (int)Enums.IDP.Duguje ? Iznos : 0; }
        }
        public decimal IznosPotrazuje
        {
            get { return IDP == (int)Enums.IDP.Potrazuje ? Iznos : 0; }
        }
        public decimal Saldo { get; set; }
        public decimal SaldoShadow { get; set; }
        public string Opis { get; set; }
        public string BrojDok { get; set; }
        public int Ide { get; set; }
        public int IDVal { get; set; }
        public decimal TecValIzn { get; set; }
        public decimal IznInMasterValForClose { get; set; }
        public decimal IznInValForClose { get; set; }
        public decimal IznInHRKValForClose { get; set; }
    }
}
