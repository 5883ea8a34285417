/*
 * Required child of Partner through IDPartner, listed in Partner.PartnerKontakt; the contact
 * fields are free strings with no length or format rule set in the model, and ID is the identity
 * key by convention.
 */
using System;

namespace FenneLia.Model
{
    public class PartnerKontakt
    {
        public int ID { get; set; }
        public int IDPartner { get; set; }
        public string Kontakt { get; set; }
        public string Naslov { get; set; }
        public string Tel { get; set; }
        public string Mob { get; set; }
        public string Fax { get; set; }
        public string Mail { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual Partner Partner { get; set; }
    }
}
