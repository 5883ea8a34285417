/*
 * Principal of two required links: Blagajna and RacFiskBr rows point to it through IDPProstor, and
 * RacFiskBr also uses IDPProstor in its composite key. IDPod has no relationship mapped, FISNUM is
 * the only nullable value-type field, and both collections start empty so children can be attached
 * to a new instance.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class PProstor
    {
        public PProstor()
        {
            this.Blagajna = new BindingList<Blagajna>();
            this.RacFiskBr = new BindingList<RacFiskBr>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public string Oznaka { get; set; }
        public string Ulica { get; set; }
        public string Kbr { get; set; }
        public string KbrDod { get; set; }
        public string PTT { get; set; }
        public string Naselje { get; set; }
        public string Opcina { get; set; }
        public string OstaliTipovi { get; set; }
        public string RadnoVrijeme { get; set; }
        public DateTime DatumPocetka { get; set; }
        public string OznakaZatvaranja { get; set; }
        public string SpecNamjena { get; set; }
        public int StatusPrijave { get; set; }
        public DateTime StatusDatum { get; set; }
        public int? FISNUM { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public virtual BindingList<Blagajna> Blagajna { get; set; }
        public virtual BindingList<RacFiskBr> RacFiskBr { get; set; }
    }
}
