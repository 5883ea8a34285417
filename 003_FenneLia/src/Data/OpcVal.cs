/*
 * Declares a flat set of public string constants, each equal to its own identifier, so callers can
 * name option keys without repeating literals. The class holds no state or logic. The string value
 * is the real contract: renaming an identifier is harmless, but changing the text breaks any
 * lookup that expects the old key. Blank lines separate loosely related groups.
 */
using System;

namespace FenneLia.Data {
    class OpcVal {
        /// <summary>
        /// Currency and mail connection keys. The mail entries cover host, port, user, password,
        /// SSL flag, sender and copy address; these constants hold only the key names, not the
        /// settings themselves.
        /// </summary>
        public const String LastGARROBEXExchgRateDate = "LastGARROBEXExchgRateDate";
        public const String PrimaryCurrency = "PrimaryCurrency";
        public const String SecondaryCurrency = "SecondaryCurrency";
        public const String MailHost = "MailHost";
        public const String MailPort = "MailPort";
        public const String MailUser = "MailUser";
        public const String MailPass = "MailPass";
        public const String MailSSL = "MailSSL";
        public const String MailFrom = "MailFrom";
        public const String MailCC = "MailCC";
        /// <summary>
        /// Three keys for the ERac group, user, password and software id, again names only.
        /// </summary>
        public const String ERacUser = "ERacUser";
        public const String ERacPass = "ERacPass";
        public const String ERacSwId = "ERacSwId";

        /// <summary>
        /// Invoice and quote behaviour switches. The PR_ prefixed key sits in this block even
        /// though its prefix differs from the Invoice names around it.
        /// </summary>
        public const String InvoiceAdvancedMode = "InvoiceAdvancedMode";
        public const String InvoicePrintAfterSave = "InvoicePrintAfterSave";
        public const String QuotePrintAfterSave = "QuotePrintAfterSave";
        public const String InvoiceAutomaticPayedStatus = "InvoiceAutomaticPayedStatus";
        public const String InvoiceAutomaticVAT = "InvoiceAutomaticVAT";
        public const String InvoiceAutomaticSK = "InvoiceAutomaticSK";
        public const String PR_InvoiceAutomaticKPI = "PR_InvoiceAutomaticKPI";
        public const String Invoice2DBarCode = "Invoice2DBarCode";
        public const String InvoiceShowPayementDataOnReport = "InvoiceShowPayementDataOnReport";

        /// <summary>
        /// Key whose name marks it as a URL used for fiscal checks on invoices.
        /// </summary>
        public const String InvoiceFiskCheckURL = "InvoiceFiskCheckURL";

        /// <summary>
        /// Sales module keys: a decimal count and a delivery printing switch.
        /// </summary>
        public const String SalesModuleNumOfDecimals = "SalesModuleNumOfDecimals";
        public const String SalesModulePrintDelivery = "SalesModulePrintDelivery";

        /// <summary>
        /// Help link keys: two partner lookup URLs and a base help URL.
        /// </summary>
        public const String HelpPartnerURL_OIB = "HelpPartnerURL_OIB";
        public const String HelpPartnerURL_VAT = "HelpPartnerURL_VAT";
        public const String HelpBaseURL = "HelpBaseURL";

        /// <summary>
        /// Report display and general application keys, including the auto-update location.
        /// </summary>
        public const String ShowReportParams = "ShowReportParams";
        public const String ReportDefaultZoom = "ReportDefaultZoom";
        public const String ShowMainTitle = "ShowMainTitle";
        public const String AutoUpdateURL = "AutoUpdateURL";

        /// <summary>
        /// Keys for logging, grid layout persistence and showing the primary or secondary currency.
        /// </summary>
        public const String IDPorezDet = "IDPorezDet";
        public const String LogActions = "LogActions";
        public const String SaveRestoreGridLayout = "SaveRestoreGridLayout";
        public const String ShowPrimVal = "ShowPrimVal";
        public const String ShowSecVal = "ShowSecVal";

        /// <summary>
        /// A message URL and the id of the last message, paired by name.
        /// </summary>
        public const String LastAppMessageURL = "LastAppMessageURL";
        public const String LastAppMessageID = "LastAppMessageID";

        public const String CertRootInstalled = "CertRootInstalled";

        /// <summary>
        /// Keys grouped by prefix (SK_, NB_, PD_, PR_, SKL_). Keys with the same suffix, such as
        /// the four NacinPlacanja entries, stay distinct only through that prefix, so the prefix
        /// must be kept.
        /// </summary>
        public const String DefaultBackgroundImageDir = "DefaultBackgroundImageDir";
        public const String DefaultOutputDir = "DefaultOutputDir";
        public const String SK_LastSIFF = "SK_LastSIFF";
        public const String SK_IzvodArchiveDir = "SK_IzvodArchiveDir";
        public const String SK_IzvodLoadDir = "SK_IzvodLoadDir";
        public const String SK_IzvodArchive = "SK_IzvodArchive";
        public const String NB_InvoiceAutomaticSK = "NB_InvoiceAutomaticSK";
        public const String NB_InvoiceAutomaticVAT = "NB_InvoiceAutomaticVAT";
        public const String NB_InvoiceAutomaticKPI = "NB_InvoiceAutomaticKPI";
        public const String PD_OBRPDV = "PD_OBRPDV";
        public const String PD_EPoreznaDir = "PD_EPoreznaDir";
        public const String RegMailURL = "RegMailURL";
        public const String PR_NacinPlacanja = "PR_NacinPlacanja";
        public const String PD_NacinPlacanja = "PD_NacinPlacanja";
        public const String SK_NacinPlacanja = "SK_NacinPlacanja";
        public const String NB_NacinPlacanja = "NB_NacinPlacanja";
        public const String SKL_NegativnaZaliha = "SKL_NegativnaZaliha";
        public const String SKL_PeriodInventure = "SKL_PeriodInventure";
        public const String SKL_IspisCijene = "SKL_IspisCijene";

        /// <summary>
        /// Mixed keys: a database build date, item display options, a conversion switch, a margin
        /// and two Servis defaults.
        /// </summary>
        public const String FenneLia_DbBuildDate = "FenneLia_DbBuildDate";
        public const String PR_RobaMultimedia = "PR_RobaMultimedia";
        public const String PR_AlternativniPozivNaBroj = "PR_AlternativniPozivNaBroj";
        public const String PR_RobaPrikazZadnjeCijene = "PR_RobaPrikazZadnjeCijene";
        public const String PR_BrziUpisStavke = "PR_BrziUpisStavke";
        public const String EUR_Conversion = "EUR_Conversion";
        public const String NB_MarzaPosto = "NB_MarzaPosto";
        public const String Servis_IDRadnik = "Servis_IDRadnik";
        public const String Servis_IDRoba = "Servis_IDRoba";
    }
}
