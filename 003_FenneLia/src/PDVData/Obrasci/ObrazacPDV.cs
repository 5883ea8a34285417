// Obrazac PDV za ePoreznu (sheme ObrazacPDV v10-0, Metapodaci v2-0, TemeljniTipovi v2-1).
// Razredi za XmlSerializer, samo s elementima koje pune PDVData/Data/Common.cs i ObrPDV.cs.
using System;
using System.Xml.Serialization;

namespace PUPDV2015
{
    /// <summary>
    /// Namespace URIs used by every type below. Each XmlType and XmlRoot attribute picks one, and
    /// the serializer writes that element in it, so changing a constant changes the XML the form
    /// produces.
    /// </summary>
    internal static class Sheme
    {
        public const string Obrazac = "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacPDV/v10-0";
        public const string Metapodaci = "http://e-porezna.porezna-uprava.hr/sheme/Metapodaci/v2-0";
        public const string TemeljniTipovi = "http://e-porezna.porezna-uprava.hr/sheme/TemeljniTipovi/v2-1";
    }

    /// <summary>
    /// Root element ObrazacPDV. XmlSerializer writes child elements in the order the properties are
    /// declared, so reordering properties here or in the nested types changes the element order in
    /// the output.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac)]
    [XmlRoot("ObrazacPDV", Namespace = Sheme.Obrazac, IsNullable = false)]
    public class sObrazacPDV
    {
        /// <summary>
        /// Only the Metapodaci element is placed in the metadata namespace. Zaglavlje and Tijelo
        /// take the form namespace from the class attribute.
        /// </summary>
        [XmlElement(Namespace = Sheme.Metapodaci)]
        public sPDVmetapodaci Metapodaci { get; set; }
        public sZaglavlje Zaglavlje { get; set; }
        public sTijelo Tijelo { get; set; }
        /// <summary>
        /// Written as an attribute of the root element. The initializer gives every new instance
        /// the value 10.0.
        /// </summary>
        [XmlAttribute]
        public string verzijaSheme { get; set; } = "10.0";
    }

    #region Metapodaci

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sPDVmetapodaci
    {
        public sNaslovTemeljni Naslov { get; set; }
        public sAutorTemeljni Autor { get; set; }
        public sDatumTemeljni Datum { get; set; }
        public sFormatTemeljni Format { get; set; }
        public sJezikTemeljni Jezik { get; set; }
        public sIdentifikatorTemeljni Identifikator { get; set; }
        public sUskladjenost Uskladjenost { get; set; }
        public sTipTemeljni Tip { get; set; }
        public sAdresantTemeljni Adresant { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sNaslovTemeljni
    {
        /// <summary>
        /// Each metadata element carries a fixed dc attribute naming its Dublin Core term, set by
        /// the property initializer, with its value as the element text.
        /// </summary>
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/title";
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sAutorTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/creator";
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sDatumTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/date";
        /// <summary>
        /// A DateTime written as XML text gets the full date-time form, unlike DatumOd and DatumDo,
        /// which are marked with DataType date.
        /// </summary>
        [XmlText]
        public DateTime Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sFormatTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/format";
        [XmlText]
        public tFormat Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sJezikTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/language";
        [XmlText]
        public tJezik Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sIdentifikatorTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/identifier";
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sUskladjenost
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/terms/conformsTo";
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sTipTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/type";
        [XmlText]
        public tTip Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sAdresantTemeljni
    {
        /// <summary>
        /// Adresant is the only metadata type without a dc attribute; it writes its text alone.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Each of these enums has one member, and its XmlEnum name is the text written. For example,
    /// tFormat.textxml serializes as text/xml, and the C# member names never appear in the XML.
    /// </summary>
    [XmlType(Namespace = Sheme.TemeljniTipovi)]
    public enum tFormat
    {
        [XmlEnum("text/xml")]
        textxml,
    }

    [XmlType(Namespace = Sheme.TemeljniTipovi)]
    public enum tJezik
    {
        [XmlEnum("hr-HR")]
        hrHR,
    }

    [XmlType(Namespace = Sheme.TemeljniTipovi)]
    public enum tTip
    {
        [XmlEnum("Elektronički obrazac")]
        Elektroničkiobrazac,
    }

    #endregion

    #region Zaglavlje

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sZaglavlje
    {
        public sRazdoblje Razdoblje { get; set; }
        public sPoslovniSubjektProsireno Obveznik { get; set; }
        public sObracunSastavio ObracunSastavio { get; set; }
        public string Ispostava { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sRazdoblje
    {
        /// <summary>
        /// DataType date makes the serializer write only the date part, so any time of day in
        /// DatumOd or DatumDo is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DatumOd { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DatumDo { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sPoslovniSubjektProsireno
    {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: the element name for Items[i] comes from
        /// ItemsElementName[i]. Both arrays must therefore have the same length and order, for
        /// example two values with {Ime, Prezime}, or one value with {Naziv}.
        /// </summary>
        [XmlElement("Ime", typeof(string))]
        [XmlElement("Naziv", typeof(string))]
        [XmlElement("Prezime", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
        /// <summary>
        /// Item can only become an OIB element, and ItemElementName must be ItemChoiceType.OIB. As
        /// the only member, with value zero, it already has that value by default.
        /// </summary>
        [XmlElement("OIB")]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
        public sAdresa Adresa { get; set; }
    }

    /// <summary>
    /// IncludeInSchema false keeps these choice enums out of any generated schema. They only tell
    /// the serializer which element name to use.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        Ime,
        Naziv,
        Prezime,
    }

    [XmlType(Namespace = Sheme.Obrazac, IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        OIB,
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sAdresa
    {
        public string Mjesto { get; set; }
        public string Ulica { get; set; }
        public string Broj { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sObracunSastavio
    {
        public string Ime { get; set; }
        public string Prezime { get; set; }
    }

    #endregion

    #region Tijelo

    /// <summary>
    /// Each Podatak property becomes an element of the same name. The decimal ones hold a single
    /// amount; the sIsporuka ones hold a value-and-tax pair. Decimals are value types and are
    /// always written, so an unset amount appears as 0. A null sIsporuka property is omitted
    /// entirely.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac)]
    public class sTijelo
    {
        public decimal Podatak000 { get; set; }
        public decimal Podatak100 { get; set; }
        public decimal Podatak101 { get; set; }
        public decimal Podatak102 { get; set; }
        public decimal Podatak103 { get; set; }
        public decimal Podatak104 { get; set; }
        public decimal Podatak105 { get; set; }
        public decimal Podatak106 { get; set; }
        public decimal Podatak107 { get; set; }
        public decimal Podatak108 { get; set; }
        public decimal Podatak109 { get; set; }
        public decimal Podatak110 { get; set; }
        public sIsporuka Podatak200 { get; set; }
        public sIsporuka Podatak201 { get; set; }
        public sIsporuka Podatak202 { get; set; }
        public sIsporuka Podatak203 { get; set; }
        public sIsporuka Podatak204 { get; set; }
        public sIsporuka Podatak205 { get; set; }
        public sIsporuka Podatak206 { get; set; }
        public sIsporuka Podatak207 { get; set; }
        public sIsporuka Podatak208 { get; set; }
        public sIsporuka Podatak209 { get; set; }
        public sIsporuka Podatak210 { get; set; }
        public sIsporuka Podatak211 { get; set; }
        public sIsporuka Podatak212 { get; set; }
        public sIsporuka Podatak213 { get; set; }
        public sIsporuka Podatak214 { get; set; }
        public sIsporuka Podatak215 { get; set; }
        public sIsporuka Podatak300 { get; set; }
        public sIsporuka Podatak301 { get; set; }
        public sIsporuka Podatak302 { get; set; }
        public sIsporuka Podatak303 { get; set; }
        public sIsporuka Podatak304 { get; set; }
        public sIsporuka Podatak305 { get; set; }
        public sIsporuka Podatak306 { get; set; }
        public sIsporuka Podatak307 { get; set; }
        public sIsporuka Podatak308 { get; set; }
        public sIsporuka Podatak309 { get; set; }
        public sIsporuka Podatak310 { get; set; }
        public sIsporuka Podatak311 { get; set; }
        public sIsporuka Podatak312 { get; set; }
        public sIsporuka Podatak313 { get; set; }
        public sIsporuka Podatak314 { get; set; }
        public decimal Podatak315 { get; set; }
        public decimal Podatak400 { get; set; }
        public decimal Podatak500 { get; set; }
        public decimal Povrat { get; set; }
        public decimal Predujam { get; set; }
        /// <summary>
        /// This is the XmlSerializer Specified pattern: Predujam is written only when
        /// PredujamSpecified is true. The flag itself is not serialized because of XmlIgnore, and
        /// it stays false unless it is set.
        /// </summary>
        [XmlIgnore]
        public bool PredujamSpecified { get; set; }
        public decimal UstupPovrata { get; set; }
        /// <summary>
        /// Same pattern: UstupPovrata is written only when UstupPovrataSpecified is true.
        /// </summary>
        [XmlIgnore]
        public bool UstupPovrataSpecified { get; set; }
    }

    /// <summary>
    /// Value and tax for one form line. Both are always written, including zero.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac)]
    public class sIsporuka
    {
        public decimal Vrijednost { get; set; }
        public decimal Porez { get; set; }
    }

    #endregion
}
