/*
 * Classes that XmlSerializer writes out as a UBL 2.1 Invoice document. Small value classes carry
 * an element's text through an [XmlText] Value plus any attributes. Many empty subclasses of them
 * add nothing but a distinct type name. Aggregate classes nest these, and each property's
 * XmlElement puts it in the cbc or cac namespace from Ns, with InvoiceType as the root Invoice
 * element. Element and attribute names come from the property names, null properties and arrays
 * are left out, and arrays become repeated elements with no wrapper.
 */
using System;
using System.Xml.Serialization;

namespace PrilaRen.Models.UBL
{
    // Razredi računa UBL 2.1 (Invoice-2) koje puni FenneLia.ERac.Mapper: samo elementi koje on postavlja,
    // u redoslijedu sheme, s imenskim prostorima cbc/cac.

    internal static class Ns
    {
        /// <summary>
        /// Namespace of the root Invoice element, used by both XmlType and XmlRoot on InvoiceType.
        /// </summary>
        public const string Inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        /// <summary>
        /// Namespace for single-value elements such as ID, IssueDate and the amounts.
        /// </summary>
        public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// Namespace for elements that contain other elements, such as parties, addresses and
        /// totals.
        /// </summary>
        public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    }

    // Osnovni tipovi podataka (vrijednost elementa i njegovi atributi)

    public class TextType
    {
        /// <summary>
        /// [XmlText] makes Value the element's text content rather than a child element; the other
        /// value classes use the same pattern.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Base of identifier elements; EndpointIDType adds schemeID, and the empty ID subclasses add
    /// nothing.
    /// </summary>
    public class IdentifierType
    {
        [XmlText]
        public string Value { get; set; }
    }

    public class CodeType
    {
        [XmlText]
        public string Value { get; set; }
    }

    public class DateType
    {
        /// <summary>
        /// DataType "date" writes only the calendar date part of Value, so the time of day is
        /// dropped.
        /// </summary>
        [XmlText(DataType = "date")]
        public DateTime Value { get; set; }
    }

    public class TimeType
    {
        /// <summary>
        /// DataType "time" writes only the time of day, so the date part of Value is ignored.
        /// </summary>
        [XmlText(DataType = "time")]
        public DateTime Value { get; set; }
    }

    public class AmountType
    {
        /// <summary>
        /// The property name is the attribute name, so renaming currencyID renames the XML
        /// attribute.
        /// </summary>
        [XmlAttribute]
        public string currencyID { get; set; }

        /// <summary>
        /// No rounding happens here: the decimal is written with its own scale, so 10.50m gives
        /// "10.50" and 10.5m gives "10.5".
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    public class QuantityType
    {
        [XmlAttribute]
        public string unitCode { get; set; }

        [XmlText]
        public decimal Value { get; set; }
    }

    public class NumericType
    {
        [XmlText]
        public decimal Value { get; set; }
    }

    public class IndicatorType
    {
        /// <summary>
        /// Written as "true" or "false".
        /// </summary>
        [XmlText]
        public bool Value { get; set; }
    }

    public class BinaryObjectType
    {
        [XmlAttribute]
        public string mimeCode { get; set; }

        [XmlAttribute]
        public string encodingCode { get; set; }

        [XmlAttribute]
        public string filename { get; set; }

        /// <summary>
        /// The byte array is written as Base64 text, so Value holds the file's bytes, not an
        /// encoded string.
        /// </summary>
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    public class EndpointIDType : IdentifierType
    {
        /// <summary>
        /// An extra attribute on the identifier, left out when null.
        /// </summary>
        [XmlAttribute]
        public string schemeID { get; set; }
    }

    public class InvoiceTypeCodeType : CodeType
    {
        [XmlAttribute]
        public string name { get; set; }
    }

    // Elementi cbc

    public class IDType : IdentifierType
    {
    }

    /// <summary>
    /// This class and the empty ones after it, down to EmbeddedDocumentBinaryObjectType, add no
    /// members. Each gives a property a distinct type, while the element name still comes from the
    /// property.
    /// </summary>
    public class ProfileIDType : IdentifierType
    {
    }

    public class CustomizationIDType : IdentifierType
    {
    }

    public class CompanyIDType : IdentifierType
    {
    }

    public class PaymentIDType : IdentifierType
    {
    }

    public class DocumentCurrencyCodeType : CodeType
    {
    }

    public class PaymentMeansCodeType : CodeType
    {
    }

    public class IdentificationCodeType : CodeType
    {
    }

    public class IssueDateType : DateType
    {
    }

    public class DueDateType : DateType
    {
    }

    public class TaxPointDateType : DateType
    {
    }

    public class StartDateType : DateType
    {
    }

    public class EndDateType : DateType
    {
    }

    public class IssueTimeType : TimeType
    {
    }

    public class NoteType : TextType
    {
    }

    /// <summary>
    /// The type of each Name element here: PartyName, Contact, Item and ItemProperty all use
    /// NameType1.
    /// </summary>
    public class NameType1 : TextType
    {
    }

    public class RegistrationNameType : TextType
    {
    }

    public class ElectronicMailType : TextType
    {
    }

    public class StreetNameType : TextType
    {
    }

    public class CityNameType : TextType
    {
    }

    public class PostalZoneType : TextType
    {
    }

    public class LineType : TextType
    {
    }

    public class InstructionNoteType : TextType
    {
    }

    public class AllowanceChargeReasonType : TextType
    {
    }

    public class TaxExemptionReasonType : TextType
    {
    }

    /// <summary>
    /// Inside this namespace the name ValueType refers to this class, not System.ValueType;
    /// ItemPropertyType.Value uses it.
    /// </summary>
    public class ValueType : TextType
    {
    }

    /// <summary>
    /// Type of AllowanceChargeType.Amount, which is written as an element named Amount.
    /// </summary>
    public class AmountType2 : AmountType
    {
    }

    public class BaseAmountType : AmountType
    {
    }

    public class LineExtensionAmountType : AmountType
    {
    }

    public class TaxExclusiveAmountType : AmountType
    {
    }

    public class TaxInclusiveAmountType : AmountType
    {
    }

    public class AllowanceTotalAmountType : AmountType
    {
    }

    public class ChargeTotalAmountType : AmountType
    {
    }

    public class PayableAmountType : AmountType
    {
    }

    public class TaxAmountType : AmountType
    {
    }

    public class TaxableAmountType : AmountType
    {
    }

    public class PriceAmountType : AmountType
    {
    }

    public class InvoicedQuantityType : QuantityType
    {
    }

    public class BaseQuantityType : QuantityType
    {
    }

    public class PercentType1 : NumericType
    {
    }

    public class MultiplierFactorNumericType : NumericType
    {
    }

    /// <summary>
    /// In UBL, true marks a charge and false an allowance.
    /// </summary>
    public class ChargeIndicatorType : IndicatorType
    {
    }

    public class EmbeddedDocumentBinaryObjectType : BinaryObjectType
    {
    }

    // Skupni elementi cac

    [XmlType(Namespace = Ns.Inv)]
    [XmlRoot("Invoice", Namespace = Ns.Inv, IsNullable = false)]
    public class InvoiceType
    {
        /// <summary>
        /// XmlSerializer writes members in declaration order, so moving a property here changes the
        /// element order in the output.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public CustomizationIDType CustomizationID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public ProfileIDType ProfileID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public IssueDateType IssueDate { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public IssueTimeType IssueTime { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public DueDateType DueDate { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public InvoiceTypeCodeType InvoiceTypeCode { get; set; }

        /// <summary>
        /// Each array item becomes its own Note element directly under Invoice, with no wrapper
        /// element.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public NoteType[] Note { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public TaxPointDateType TaxPointDate { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public DocumentCurrencyCodeType DocumentCurrencyCode { get; set; }

        /// <summary>
        /// An array, so several InvoicePeriod elements can be written.
        /// </summary>
        [XmlElement(Namespace = Ns.Cac)]
        public PeriodType[] InvoicePeriod { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public OrderReferenceType OrderReference { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public DocumentReferenceType[] AdditionalDocumentReference { get; set; }

        /// <summary>
        /// The supplier and customer wrappers each hold a PartyType, so the same party class serves
        /// both sides.
        /// </summary>
        [XmlElement(Namespace = Ns.Cac)]
        public SupplierPartyType AccountingSupplierParty { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public CustomerPartyType AccountingCustomerParty { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PaymentMeansType[] PaymentMeans { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public AllowanceChargeType[] AllowanceCharge { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxTotalType[] TaxTotal { get; set; }

        /// <summary>
        /// The element name LegalMonetaryTotal comes from the property; its type MonetaryTotalType
        /// holds the document totals.
        /// </summary>
        [XmlElement(Namespace = Ns.Cac)]
        public MonetaryTotalType LegalMonetaryTotal { get; set; }

        /// <summary>
        /// One InvoiceLineType per invoice line; a null array writes no lines.
        /// </summary>
        [XmlElement(Namespace = Ns.Cac)]
        public InvoiceLineType[] InvoiceLine { get; set; }
    }

    /// <summary>
    /// Start and end dates of a period; either may be null and is then left out.
    /// </summary>
    public class PeriodType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public StartDateType StartDate { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public EndDateType EndDate { get; set; }
    }

    public class OrderReferenceType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }
    }

    /// <summary>
    /// Reference to an additional document, with an optional embedded attachment.
    /// </summary>
    public class DocumentReferenceType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public IssueDateType IssueDate { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public AttachmentType Attachment { get; set; }
    }

    /// <summary>
    /// Holds the embedded file, whose bytes are written as Base64 through BinaryObjectType.
    /// </summary>
    public class AttachmentType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public EmbeddedDocumentBinaryObjectType EmbeddedDocumentBinaryObject { get; set; }
    }

    public class SupplierPartyType
    {
        [XmlElement(Namespace = Ns.Cac)]
        public PartyType Party { get; set; }
    }

    public class CustomerPartyType
    {
        [XmlElement(Namespace = Ns.Cac)]
        public PartyType Party { get; set; }
    }

    /// <summary>
    /// One party description, used for supplier and customer alike. Its members are written in this
    /// order: endpoint, identifications, names, postal address, tax schemes, legal entities,
    /// contact.
    /// </summary>
    public class PartyType
    {
        /// <summary>
        /// EndpointIDType adds a schemeID attribute to the identifier text.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public EndpointIDType EndpointID { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PartyIdentificationType[] PartyIdentification { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PartyNameType[] PartyName { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public AddressType PostalAddress { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PartyTaxSchemeType[] PartyTaxScheme { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PartyLegalEntityType[] PartyLegalEntity { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public ContactType Contact { get; set; }
    }

    public class PartyIdentificationType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }
    }

    public class PartyNameType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public NameType1 Name { get; set; }
    }

    /// <summary>
    /// Street, city, postal zone, extra lines and country, each left out when null.
    /// </summary>
    public class AddressType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public StreetNameType StreetName { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public CityNameType CityName { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public PostalZoneType PostalZone { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public AddressLineType[] AddressLine { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public CountryType Country { get; set; }
    }

    public class AddressLineType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public LineType Line { get; set; }
    }

    /// <summary>
    /// The country is given only by its IdentificationCode.
    /// </summary>
    public class CountryType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IdentificationCodeType IdentificationCode { get; set; }
    }

    /// <summary>
    /// A CompanyID together with the TaxScheme it belongs to.
    /// </summary>
    public class PartyTaxSchemeType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public CompanyIDType CompanyID { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxSchemeType TaxScheme { get; set; }
    }

    public class TaxSchemeType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }
    }

    /// <summary>
    /// The party's legal name and CompanyID.
    /// </summary>
    public class PartyLegalEntityType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public RegistrationNameType RegistrationName { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public CompanyIDType CompanyID { get; set; }
    }

    public class ContactType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public NameType1 Name { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public ElectronicMailType ElectronicMail { get; set; }
    }

    /// <summary>
    /// One way of paying: a code, instruction notes, payment identifiers and the payee's account.
    /// </summary>
    public class PaymentMeansType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public PaymentMeansCodeType PaymentMeansCode { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public InstructionNoteType[] InstructionNote { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public PaymentIDType[] PaymentID { get; set; }

        /// <summary>
        /// FinancialAccountType carries only the account ID.
        /// </summary>
        [XmlElement(Namespace = Ns.Cac)]
        public FinancialAccountType PayeeFinancialAccount { get; set; }
    }

    public class FinancialAccountType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }
    }

    /// <summary>
    /// Used both at document level on InvoiceType and per line on InvoiceLineType.
    /// </summary>
    public class AllowanceChargeType
    {
        /// <summary>
        /// A null indicator leaves the element out; an instance always writes its bool, so false is
        /// written as "false" rather than omitted.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public ChargeIndicatorType ChargeIndicator { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public AllowanceChargeReasonType[] AllowanceChargeReason { get; set; }

        /// <summary>
        /// MultiplierFactorNumeric, Amount and BaseAmount are set separately; nothing here computes
        /// one from the others.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public MultiplierFactorNumericType MultiplierFactorNumeric { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public AmountType2 Amount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public BaseAmountType BaseAmount { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxCategoryType[] TaxCategory { get; set; }
    }

    /// <summary>
    /// The total tax, with a breakdown per category in TaxSubtotal.
    /// </summary>
    public class TaxTotalType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public TaxAmountType TaxAmount { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxSubtotalType[] TaxSubtotal { get; set; }
    }

    /// <summary>
    /// One category's taxable amount, its tax and the category itself.
    /// </summary>
    public class TaxSubtotalType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public TaxableAmountType TaxableAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public TaxAmountType TaxAmount { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxCategoryType TaxCategory { get; set; }
    }

    /// <summary>
    /// This class serves AllowanceCharge.TaxCategory, TaxSubtotal.TaxCategory and
    /// Item.ClassifiedTaxCategory, and each time the property name sets the element name.
    /// </summary>
    public class TaxCategoryType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public PercentType1 Percent { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public TaxExemptionReasonType[] TaxExemptionReason { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxSchemeType TaxScheme { get; set; }
    }

    /// <summary>
    /// Document totals, written under the element named LegalMonetaryTotal.
    /// </summary>
    public class MonetaryTotalType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public LineExtensionAmountType LineExtensionAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public TaxExclusiveAmountType TaxExclusiveAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public TaxInclusiveAmountType TaxInclusiveAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public AllowanceTotalAmountType AllowanceTotalAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public ChargeTotalAmountType ChargeTotalAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public PayableAmountType PayableAmount { get; set; }
    }

    /// <summary>
    /// One invoice line: id, notes, quantity with unit, line amount, line allowances or charges,
    /// item and price.
    /// </summary>
    public class InvoiceLineType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public IDType ID { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public NoteType[] Note { get; set; }

        /// <summary>
        /// QuantityType adds the unitCode attribute to the decimal quantity.
        /// </summary>
        [XmlElement(Namespace = Ns.Cbc)]
        public InvoicedQuantityType InvoicedQuantity { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public LineExtensionAmountType LineExtensionAmount { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public AllowanceChargeType[] AllowanceCharge { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public ItemType Item { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public PriceType Price { get; set; }
    }

    /// <summary>
    /// The item's name, its tax categories and extra name-value properties.
    /// </summary>
    public class ItemType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public NameType1 Name { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public TaxCategoryType[] ClassifiedTaxCategory { get; set; }

        [XmlElement(Namespace = Ns.Cac)]
        public ItemPropertyType[] AdditionalItemProperty { get; set; }
    }

    /// <summary>
    /// A Name and Value pair, where Value is this namespace's ValueType class.
    /// </summary>
    public class ItemPropertyType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public NameType1 Name { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public ValueType Value { get; set; }
    }

    /// <summary>
    /// A unit price together with the base quantity it applies to.
    /// </summary>
    public class PriceType
    {
        [XmlElement(Namespace = Ns.Cbc)]
        public PriceAmountType PriceAmount { get; set; }

        [XmlElement(Namespace = Ns.Cbc)]
        public BaseQuantityType BaseQuantity { get; set; }
    }
}
