/*
 * Holds one item under an Izvadak: IBAN, Naziv, Adresa, Sjediste, DatValute, DatIzvrsenja, the
 * ...ValPokrica triple, Iznos, Poziv, SifraNamjene, Ref and Opis text, and optional links by id.
 */
using System;

namespace FenneLia.Model
{
    public class IzvadakTransakcija
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDIzvadak { get; set; }
        public int OznTrans { get; set; }
        public string IBAN { get; set; }
        /// <summary>
        /// IDPartner is nullable, so an item may carry none; test HasValue first, because reading
        /// Value on an empty one throws InvalidOperationException.
        /// </summary>
        public Nullable<int> IDPartner { get; set; }
        public string Naziv { get; set; }
        public string Adresa { get; set; }
        public string Sjediste { get; set; }
        public System.DateTime DatValute { get; set; }
        public System.DateTime DatIzvrsenja { get; set; }
        public int IDValPokrica { get; set; }
        public decimal TecajValPokrica { get; set; }
        public decimal IznosValPokrica { get; set; }
        public decimal Iznos { get; set; }
        public string PozivPlatitelj { get; set; }
        public string PozivPrimatelj { get; set; }
        public string SifraNamjene { get; set; }
        public string Opis { get; set; }
        public int IZVSTS { get; set; }
        /// <summary>
        /// IDStv, IDStvVeza and IDStvGot further down are all nullable and independent; the class
        /// does not require any of them to be set.
        /// </summary>
        public Nullable<int> IDStv { get; set; }
        public Nullable<int> IDStvVeza { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public string Ref { get; set; }
        public string RefBnk { get; set; }
        public Nullable<int> IDStvGot { get; set; }
        /// <summary>
        /// This reference and IDIzvadak are set separately; nothing here keeps them matching.
        /// </summary>
        public virtual Izvadak Izvadak { get; set; }
    }
}
