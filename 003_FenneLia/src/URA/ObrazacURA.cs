// Obrazac URA za ePoreznu (sheme ObrazacURA v2-0, Metapodaci v2-0), uz enume iz _Obrazac_ZPDV_EPorezna_v2_1_SCH_.cs.
// Razredi za XmlSerializer, samo s elementima koje pune PDVData/Data/Common.cs i ObrURA.cs.
using System;
using System.Xml.Serialization;

namespace URA
{
    /// <summary>
    /// Namespace URIs for the form body and for the metadata block. The types below use them
    /// through XmlType and XmlRoot, so changing a value changes the namespace of every element that
    /// uses it.
    /// </summary>
    internal static class Sheme
    {
        public const string Obrazac = "http://e-porezna.porezna-uprava.hr/sheme/zahtjevi/ObrazacURA/v2-0";
        public const string Metapodaci = "http://e-porezna.porezna-uprava.hr/sheme/Metapodaci/v2-0";
    }

    /// <summary>
    /// Root element ObrazacURA in the form namespace; serialising this type with XmlSerializer
    /// yields the whole document.
    /// </summary>
    [XmlType(Namespace = Sheme.Obrazac)]
    [XmlRoot("ObrazacURA", Namespace = Sheme.Obrazac, IsNullable = false)]
    public class sObrazacURA
    {
        /// <summary>
        /// The metadata element is placed in the metadata namespace, while Zaglavlje and Tijelo
        /// stay in the form namespace.
        /// </summary>
        [XmlElement(Namespace = Sheme.Metapodaci)]
        public sURAmetapodaci Metapodaci { get; set; }
        public sZaglavlje Zaglavlje { get; set; }
        public sTijelo Tijelo { get; set; }
        /// <summary>
        /// Written as an attribute and preset to "2.0", so a new instance carries the schema
        /// version without being set.
        /// </summary>
        [XmlAttribute]
        public string verzijaSheme { get; set; } = "2.0";
    }

    #region Metapodaci

    /// <summary>
    /// Metadata container: each member is one element whose type pairs a text value with its own
    /// attribute.
    /// </summary>
    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sURAmetapodaci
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
        /// The dc attribute is preset to a fixed term identifier for each metadata element, so
        /// callers fill only Value. The same pattern repeats in the classes below.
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
        /// Serialised as XmlText with no DataType, so the DateTime is written as a full date and
        /// time.
        /// </summary>
        [XmlText]
        public DateTime Value { get; set; }
    }

    [XmlType(Namespace = Sheme.Metapodaci)]
    public class sFormatTemeljni
    {
        [XmlAttribute]
        public string dc { get; set; } = "http://purl.org/dc/elements/1.1/format";
        /// <summary>
        /// Enum text values are written as their member names unless the enum declares XmlEnum
        /// names.
        /// </summary>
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
        /// Unlike the other metadata types, this one has no dc attribute, only text.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    #endregion

    #region Zaglavlje

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sZaglavlje
    {
        public sRazdoblje Razdoblje { get; set; }
        public sPorezniObveznik Obveznik { get; set; }
        public sIspunjavatelj ObracunSastavio { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sRazdoblje
    {
        /// <summary>
        /// DataType "date" writes only the date part, so a time of day on DatumOd or DatumDo is not
        /// serialised.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DatumOd { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DatumDo { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sPorezniObveznik
    {
        /// <summary>
        /// The element name for Item is taken from ItemElementName, so the value appears as either
        /// OIB or PDVID.
        /// </summary>
        [XmlElement("OIB", typeof(string))]
        [XmlElement("PDVID", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        /// <summary>
        /// XmlIgnore keeps the choice value out of the XML; it only steers the element name.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: Items[i] is written under the name in
        /// ItemsElementName[i], so each value needs an entry at the same index.
        /// </summary>
        [XmlElement("Ime", typeof(string))]
        [XmlElement("Naziv", typeof(string))]
        [XmlElement("Prezime", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
        public sAdresa Adresa { get; set; }
        public string PodrucjeDjelatnosti { get; set; }
        public string SifraDjelatnosti { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sAdresa
    {
        public string Mjesto { get; set; }
        public string Ulica { get; set; }
        public string Broj { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sIspunjavatelj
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
        /// Serialised as a Racuni wrapper with one R element per invoice; a null array omits the
        /// wrapper.
        /// </summary>
        [XmlArrayItem("R")]
        public sRacun[] Racuni { get; set; }
        public sRacuniUkupno Ukupno { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sRacun
    {
        /// <summary>
        /// Each property is one child element named after it. R19 is declared between R7 and R8,
        /// and with no Order attributes the written element order follows the member order
        /// XmlSerializer reads from the type.
        /// </summary>
        public string R1 { get; set; }
        public string R2 { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime R3 { get; set; }
        public string R4 { get; set; }
        public string R5 { get; set; }
        /// <summary>
        /// R6 is the only integer column. R8 to R19 are non-nullable decimals, so they are always
        /// written, zero included.
        /// </summary>
        public int R6 { get; set; }
        public string R7 { get; set; }
        public decimal R19 { get; set; }
        public decimal R8 { get; set; }
        public decimal R9 { get; set; }
        public decimal R10 { get; set; }
        public decimal R11 { get; set; }
        public decimal R12 { get; set; }
        public decimal R13 { get; set; }
        public decimal R14 { get; set; }
        public decimal R15 { get; set; }
        public decimal R16 { get; set; }
        public decimal R17 { get; set; }
        public decimal R18 { get; set; }
    }

    [XmlType(Namespace = Sheme.Obrazac)]
    public class sRacuniUkupno
    {
        /// <summary>
        /// The totals mirror invoice columns R8 to R19 as U8 to U19, declared in the same order
        /// with U19 first.
        /// </summary>
        public decimal U19 { get; set; }
        public decimal U8 { get; set; }
        public decimal U9 { get; set; }
        public decimal U10 { get; set; }
        public decimal U11 { get; set; }
        public decimal U12 { get; set; }
        public decimal U13 { get; set; }
        public decimal U14 { get; set; }
        public decimal U15 { get; set; }
        public decimal U16 { get; set; }
        public decimal U17 { get; set; }
        public decimal U18 { get; set; }
    }

    #endregion
}
