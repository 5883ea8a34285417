/*
 * Describes R905_Transakcija, one transaction inside a data group. It holds the counterparty
 * account, name, address and seat, value and execution dates, cover currency and rate, two signed
 * amounts, payment references, purpose code, description and two transaction identifiers. Its 18
 * fields run without gap from position 1 to 997. The amounts carry their own sign character, so
 * negative values survive a read and write. The parameterless constructor sets the record type and
 * an empty Rezerva; the LinijaTeksta constructor sets neither in its own body.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelIzvadak
{
    //Oznaka transakcije
    //10 - na teret računa klijenta (duguje), u računu je račun primatelja
    //20 - u korist računa klijenta (potražuje), u računu je račun platitelja

    public class R905_Transakcija : LinijaTeksta
    {
        /// <summary>
        /// Two digits read as an int. By the codes listed above, it decides whether
        /// Racun_PrimateljaPlatitelja holds the payee's or the payer's account.
        /// </summary>
        [Polje(rbr: 1, naziv: "Oznaka transakcije", opis: "10 - duguje, 20 - potražuje", _od: 1, _do: 2, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int OznakaTransakcije { get; set; }
        [Polje(rbr: 2, naziv: "Račun primatelja-platitelja", opis: "", _od: 3, _do: 36, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Racun_PrimateljaPlatitelja { get; set; }
        [Polje(rbr: 3, naziv: "Naziv primatelja-platitelja", opis: "", _od: 37, _do: 106, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Naziv_PrimateljaPlatitelja { get; set; }
        [Polje(rbr: 4, naziv: "Adresa primatelja-platitelja", opis: "", _od: 107, _do: 141, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Adresa_PrimateljaPlatitelja { get; set; }
        [Polje(rbr: 5, naziv: "Sjedište primatelja-platitelja", opis: "", _od: 142, _do: 176, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Sjedište_PrimateljaPlatitelja { get; set; }
        /// <summary>
        /// Mandatory, so a blank value makes ParseExact throw during extraction, whereas a blank
        /// optional date would become DateTime.MinValue.
        /// </summary>
        [Polje(rbr: 6, naziv: "Datum valute", opis: "GGGGMMDD", _od: 177, _do: 184, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumValute { get; set; }
        [Polje(rbr: 7, naziv: "Datum izvršenja", opis: "GGGGMMDD", _od: 185, _do: 192, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumIzvršenja { get; set; }
        [Polje(rbr: 8, naziv: "Valuta pokrića", opis: "", _od: 193, _do: 195, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string ValutaPokrica { get; set; }
        /// <summary>
        /// Fifteen digits with six implied decimals: "000000001500000" reads as 1500000 / 10^6 =
        /// 1.5. There is no sign position, so writing a negative rate throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [Polje(rbr: 9, naziv: "Tečaj/koeficijent", opis: "9+6 znakova, 6 decimala", _od: 196, _do: 210, tip: typeof(DecimalIzvadakTecajConverter), vrsta: TipPolja.Optional)]
        public decimal TecajKoeficijent { get; set; }
        /// <summary>
        /// Sixteen positions, one sign plus 15 digits. Because the field is optional, a fully blank
        /// one reads as 0: the sign is then a space and the blank digits give 0m.
        /// </summary>
        [Polje(rbr: 10, naziv: "Iznos u valuti pokrića", opis: "predznak (+, za storno -) i iznos", _od: 211, _do: 226, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Optional)]
        public decimal IznosUValutiPokrica { get; set; }
        /// <summary>
        /// Mandatory, so the 15 digits after the sign must parse; a '-' sign, as for a reversal,
        /// makes Iznos negative.
        /// </summary>
        [Polje(rbr: 11, naziv: "Iznos", opis: "predznak (+, za storno -) i iznos u valuti računa", _od: 227, _do: 242, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal Iznos { get; set; }
        [Polje(rbr: 12, naziv: "Poziv na broj platitelja", opis: "", _od: 243, _do: 268, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string PozivNaBrojPlatitelja { get; set; }
        [Polje(rbr: 13, naziv: "Poziv na broj primatelja", opis: "", _od: 269, _do: 294, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string PozivNaBrojPrimatelja { get; set; }
        [Polje(rbr: 14, naziv: "Šifra namjene", opis: "ISO 20022", _od: 295, _do: 298, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string SifraNamjene { get; set; }
        [Polje(rbr: 15, naziv: "Opis plaćanja", opis: "", _od: 299, _do: 438, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string OpisPlacanja { get; set; }
        [Polje(rbr: 16, naziv: "Identifikator transakcije - inicirano u FINI", opis: "broj za reklamaciju", _od: 439, _do: 480, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string IdentifikatorTransakcijeFina { get; set; }
        [Polje(rbr: 17, naziv: "Identifikator transakcije - inicirano izvan FINE", opis: "identifikator transakcije banke", _od: 481, _do: 515, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string IdentifikatorTransakcijeBanke { get; set; }
        /// <summary>
        /// Positions 516 to 997 are reserve; the parameterless constructor sets this to an empty
        /// string.
        /// </summary>
        [Polje(rbr: 18, naziv: "Rezerva", opis: "", _od: 516, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R905_Transakcija()
        {
            TipSloga = TipSloga.TS_905_PojedinacnaTransakcija;
            Rezerva = "";
        }
        public R905_Transakcija(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
