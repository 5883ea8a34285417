/*
 * Holds Naziv, NazivEng, Kod2, Kod3, KodNum, DRZKLAS, an optional IDVal and PROM, and groups six
 * lists of Banka, Pdv, Rac, RacUlazni, Stv and StvGot objects.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Drz
    {
        /// <summary>
        /// Starts all six lists empty so items can be added to a new instance at once; the setters
        /// are public, so a caller can still replace a list, even with null.
        /// </summary>
        public Drz()
        {
            this.Banka = new BindingList<Banka>();
            this.Pdv = new BindingList<Pdv>();
            this.Rac = new BindingList<Rac>();
            this.RacUlazni = new BindingList<RacUlazni>();
            this.Stv = new BindingList<Stv>();
            this.StvGot = new BindingList<StvGot>();
        }
        public int ID { get; set; }
        public string Naziv { get; set; }
        public string NazivEng { get; set; }
        public string Kod2 { get; set; }
        public string Kod3 { get; set; }
        public int KodNum { get; set; }
        public int DRZKLAS { get; set; }
        /// <summary>
        /// IDVal is nullable, so test HasValue before reading it; the plain int fields read 0 when
        /// unset.
        /// </summary>
        public Nullable<int> IDVal { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual BindingList<Banka> Banka { get; set; }
        public virtual BindingList<Pdv> Pdv { get; set; }
        public virtual BindingList<Rac> Rac { get; set; }
        public virtual BindingList<RacUlazni> RacUlazni { get; set; }
        public virtual BindingList<Stv> Stv { get; set; }
        public virtual BindingList<StvGot> StvGot { get; set; }
    }
}
