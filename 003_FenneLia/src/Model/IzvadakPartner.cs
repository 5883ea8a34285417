/*
 * Holds IDPartner, DK, IBAN, IDPartnerKorp, BrojZatvaranja and two dates under IDPod; it has no
 * ID, no references and no logic.
 */
using System;

namespace FenneLia.Model
{
    public class IzvadakPartner
    {
        public int IDPod { get; set; }
        public int IDPartner { get; set; }
        public int DK { get; set; }
        public string IBAN { get; set; }
        public System.DateTime DatIzvoda { get; set; }
        public int IDPartnerKorp { get; set; }
        public int BrojZatvaranja { get; set; }
        public System.DateTime DatZadnjegZatvaranja { get; set; }
    }
}
