/*
 * Holds one Val with Naziv, NazivEng, a text Kod, a numeric KodNum, a SortOrder, and VALPRIKAZ and
 * PROM ints. It also holds the Pdv, Rac, RacUlazni, Stv, Tecaj and StvGot rows that refer to it.
 */
namespace FenneLia.Model
{
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Val
    {
        /// <summary>
        /// All six lists are created empty, so a new Val can be enumerated or added to before it is
        /// saved.
        /// </summary>
        public Val()
        {
            this.Pdv = new BindingList<Pdv>();
            this.Rac = new BindingList<Rac>();
            this.RacUlazni = new BindingList<RacUlazni>();
            this.Stv = new BindingList<Stv>();
            this.Tecaj = new BindingList<Tecaj>();
            this.StvGot = new BindingList<StvGot>();
        }
    
        public int ID { get; set; }
        public string Naziv { get; set; }
        public string NazivEng { get; set; }
        public string Kod { get; set; }
        public int KodNum { get; set; }
        public int SortOrder { get; set; }
        public int VALPRIKAZ { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual BindingList<Pdv> Pdv { get; set; }
        public virtual BindingList<Rac> Rac { get; set; }
        public virtual BindingList<RacUlazni> RacUlazni { get; set; }
        public virtual BindingList<Stv> Stv { get; set; }
        public virtual BindingList<Tecaj> Tecaj { get; set; }
        public virtual BindingList<StvGot> StvGot { get; set; }
    }
}
