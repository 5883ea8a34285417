/*
 * Label record 300 of an order file, with typed fields at fixed positions. Instances come either
 * from the parameterised constructors, when building a file, or from a parsed LinijaTeksta. Check
 * validates the two coded fields against fixed lists and throws on a bad value instead of
 * returning false.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;
using System.Collections.Generic;

namespace BankovniIzvadak.ModelNalog
{
    public class R300_Labela : LinijaTeksta, ICheckLine
    {
        [Polje(rbr: 1, naziv: "Datum podnošenja naloga", opis: "dd mm yyyy", _od: 1, _do: 8, tip: typeof(DatumConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumPodnosenja { get; set; }
        [Polje(rbr: 2, naziv: "Vrsta naloga", opis: " 1–ostali,2–koverat,3–novčanice", _od: 9, _do: 9, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int VrstaNaloga { get; set; }
        [Polje(rbr: 3, naziv: "Izvor dokumenta", opis: "0 – Odustajanje od slanja priloga, 300 – nalozi iz HUB432, 701 – nalozi s popratnim datotekama, 803 – platni nalozi, 652/530 – nalozi sa sinkronom obradom nalog/izvadak, 502 – nalog s privitcima/dokument, 520 – neizvršeni nalog ili nalog u reprodukciji", _od: 10, _do: 12, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public Nullable<int> IzvorDokumenta { get; set; }
        [Polje(rbr: 4, naziv: "Rezerva", opis: "", _od: 13, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R300_Labela()
        {
            // Only this path sets the record type itself; the LinijaTeksta constructor takes it
            // from the parsed line. Rezerva starts empty rather than null.
            TipSloga = TipSloga.TS_300_Labela;
            Rezerva = "";
        }
        public R300_Labela(DateTime datumPodnosenja, int vrstaNaloga, Nullable<int> izvorDokumenta):this()
        {
            this.DatumPodnosenja = datumPodnosenja;
            this.VrstaNaloga = vrstaNaloga;
            this.IzvorDokumenta = izvorDokumenta;
        }
        public R300_Labela(LinijaTeksta li)
            : base(li)
        {
        }
        public bool Check()
        {
            // Looks up whether IzvorDokumenta is marked Mandatory, and throws if the property
            // carries no attribute.
            var izvorDokumenta = AtributeChecker.IsMandtory<int?>(() => IzvorDokumenta);

            // The source is checked first. Each check either returns true or throws, so the vrsta
            // check runs whenever the source check passes.
            return Check_IzvorDokumenta() && Check_VrstaNaloga();
        }
        private bool Check_VrstaNaloga()
        {
            List<int> lista = new List<int> { 1, 2, 3 };
            foreach (int i in lista)
                if (i == VrstaNaloga)
                    return true;
            throw new Exception("Kriva vrsta naloga!");
        }
        private bool Check_IzvorDokumenta()
        {
            // An absent source is accepted, in line with its Optional marking.
            if (IzvorDokumenta == null)
                return true;
            List<int> lista = new List<int> { 0, 300, 701, 803, 652, 530, 502, 520 };
            foreach (int i in lista)
                if (IzvorDokumenta == i)
                    return true;
            throw new Exception("Krivi izvor dokumenta!");
        }
    }
}
