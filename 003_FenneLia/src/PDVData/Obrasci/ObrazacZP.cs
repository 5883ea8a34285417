// Obrazac ZP za ePoreznu (sheme ObrazacZP v1-0, Metapodaci v2-0, TemeljniTipovi v2-1).
// Razredi za XmlSerializer, samo s elementima koje pune PDVData/Data/Common.cs i ObrPDV_ZP.cs.
using System;
using System.Xml.Serialization;

namespace PUZP
{
    /// <summary>
    /// Same metadata and base-type namespaces as the PDV form, but with its own form namespace.
    /// These types live in namespace PUZP, so they are distinct from the same-named PUPDV2015
    /// classes and cannot be assigned to each other.
    /// </summary>
    internal static class Sheme
    {
        public const string Obrazac = "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacZP/v1-0";
        public const string Metapodaci = "http://e-porezna.porezna-uprava.hr/sheme/Metapodaci/v2-0";
        public const string TemeljniTipovi = "http://e-porezna.porezna-uprava.hr/sheme/TemeljniTipovi/v2-1";
    }

    /// <summary>
    /// Root element ObrazacZP. Elements follow the property declaration order, and the schema
    /// version attribute defaults to 1.0 through its initializer.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac)]
    [XmlRoot("ObrazacZP", Namespace = Sheme.Obrazac, IsNullable = false)]
    public class sObrazacZP
    {
        /// <summary>
        /// The metadata element alone is moved into the metadata namespace; the rest take the ZP
        /// form namespace.
        /// </summary>
        [XmlElement(Namespace = Sheme.Metapodaci)]
        public sZPmetapodaci Metapodaci { get; set; }
        public sZaglavlje Zaglavlje { get; set; }
        public sTijelo Tijelo { get; set; }
        [XmlAttribute]
        public string verzijaSheme { get; set; } = "1.0";
    }

    #region Metapodaci

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sZPmetapodaci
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
        /// As in every metadata type here except Adresant, the dc attribute is fixed by its
        /// initializer, and the value goes out as element text.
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
        /// Written as text, a DateTime keeps its time part, whereas the period dates below are
        /// reduced to dates.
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
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Sheme.TemeljniTipovi)]
    public enum tFormat
    {
        /// <summary>
        /// The XmlEnum name, not the member name, is what appears in the XML, for example text/xml
        /// for textxml.
        /// </summary>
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
        /// DataType date writes only the date, dropping any time of day.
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
        /// The element name for each Items entry is read from the same index in ItemsElementName,
        /// so the two arrays must match in length and order.
        /// </summary>
        [XmlElement("Ime", typeof(string))]
        [XmlElement("Naziv", typeof(string))]
        [XmlElement("Prezime", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
        /// <summary>
        /// In this form OIB is a plain element set directly, with no choice enum as in the PDV
        /// form's Obveznik.
        /// </summary>
        public string OIB { get; set; }
        public sAdresa Adresa { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sAdresa
    {
        public string Mjesto { get; set; }
        public string Ulica { get; set; }
        public string Broj { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        Ime,
        Naziv,
        Prezime,
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sObracunSastavio
    {
        public string Ime { get; set; }
        public string Prezime { get; set; }
    }

    #endregion

    #region Tijelo

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sTijelo
    {
        /// <summary>
        /// XmlArrayItem wraps the entries in an Isporuke element with one Isporuka child each. A
        /// null array omits Isporuke, while an empty array writes an empty wrapper element.
        /// </summary>
        [XmlArrayItem("Isporuka")]
        public sIsporuka[] Isporuke { get; set; }
        /// <summary>
        /// Totals are stored separately. Nothing here sums I1 to I4 over Isporuke, so the caller
        /// must keep them consistent.
        /// </summary>
        public sIsporukeUkupno IsporukeUkupno { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sIsporuka
    {
        /// <summary>
        /// RedBr is a string, so whoever fills it decides how the row number is formatted.
        /// </summary>
        public string RedBr { get; set; }
        /// <summary>
        /// With no XmlEnum renames, the member name is written as is; for example, tKodDrzave.DE
        /// serializes as DE. An unset KodDrzave serializes as AT, the zero member.
        /// </summary>
        public tKodDrzave KodDrzave { get; set; }
        public string PDVID { get; set; }
        public decimal I1 { get; set; }
        public decimal I2 { get; set; }
        public decimal I3 { get; set; }
        public decimal I4 { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sIsporukeUkupno
    {
        public decimal I1 { get; set; }
        public decimal I2 { get; set; }
        public decimal I3 { get; set; }
        public decimal I4 { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public enum tKodDrzave
    {
        AT,
        BE,
        BG,
        CY,
        CZ,
        DE,
        DK,
        EE,
        EL,
        ES,
        FI,
        FR,
        GB,
        HU,
        IE,
        IT,
        LT,
        LU,
        LV,
        MT,
        NL,
        PL,
        PT,
        RO,
        SE,
        SI,
        SK,
    }

    #endregion
}
