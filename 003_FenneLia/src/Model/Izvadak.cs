/*
 * Holds a header with VBDI, IBAN, IDVal, RedniBroj, Podbroj, DatumIzvatka, BrojGrupe, Klijent_
 * strings and the Duguje, Potrazuje and NovoStanje decimals, and owns a list of IzvadakTransakcija
 * items.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Izvadak
    {
        /// <summary>
        /// Creates the IzvadakTransakcija list empty so items can be added straight away; the
        /// public setter can still swap it out.
        /// </summary>
        public Izvadak()
        {
            this.IzvadakTransakcija = new BindingList<IzvadakTransakcija>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VBDI { get; set; }
        public string IBAN { get; set; }
        public int IDVal { get; set; }
        public int RedniBroj { get; set; }
        public int Podbroj { get; set; }
        public System.DateTime DatumIzvatka { get; set; }
        public int BrojGrupe { get; set; }
        public string Klijent_Naziv { get; set; }
        public string Klijent_Sjediste { get; set; }
        public string Klijent_OIB { get; set; }
        /// <summary>
        /// These three decimals are stored as given; the class does not compute NovoStanje from
        /// Duguje, Potrazuje or the items.
        /// </summary>
        public decimal Duguje { get; set; }
        public decimal Potrazuje { get; set; }
        public decimal NovoStanje { get; set; }
        public int IZVSTS { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public virtual BindingList<IzvadakTransakcija> IzvadakTransakcija { get; set; }
    }
}
