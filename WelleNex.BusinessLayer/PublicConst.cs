/*
 * Gathers fixed strings in one place: the application name, folder and file names, setting key
 * strings, document text block names and two invoice status codes.
 */
namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// All members are const, so callers reach them through the type name without an instance, and
    /// each use compiles the literal into the calling code.
    /// </summary>
    public struct PublicConst
    {
        /// <summary>
        /// The status codes are the strings "0" and "1", not numbers, so a comparison must be made
        /// against these strings.
        /// </summary>
        public const string RechnungStatusUnbezahlt = "0";
        public const string RechnungStatusBezahlt = "1";
        public const string FULL_APP_NAME = "WelleNex 2012";
        public const string WELLENEX_FOLDERNAME = "WelleNex GmbH";
        public const string KINGNOTES_FOLDERNAME = "KingNotes";
        /// <summary>
        /// These are bare file and folder names without separators, so a caller must combine them
        /// into a path.
        /// </summary>
        public const string WELLENEX_DATABASE = "main.mdb";
        public const string WELLENEX_DATABASE_FOLDER = "Database";
        public const string WELLENEX_LOGFILES_FOLDER = "LogFiles";
        public const string WELLENEX_TEMPLATE_FOLDER = "Vorlagen";
        public const string MAIN_INI_FILE = "settings.ini";
        public const string MAIN_LOG_FILE = "meldungen.txt";
        /// <summary>
        /// SETTINGS_MAIN_ values follow a Group-Name pattern, as in VAT-Val1. Changing a value
        /// changes the exact key text that any lookup uses.
        /// </summary>
        public const string SETTINGS_MAIN_CURRENCY = "Currency-standard";
        /// <summary>
        /// Three VAT value slots are defined, and SETTINGS_MAIN_DEFAULTVAT has a key of its own.
        /// </summary>
        public const string SETTINGS_MAIN_VAT1 = "VAT-Val1";
        public const string SETTINGS_MAIN_VAT2 = "VAT-Val2";
        public const string SETTINGS_MAIN_VAT3 = "VAT-Val3";
        public const string SETTINGS_MAIN_DEFAULTVAT = "VAT-Default";
        public const string SETTINGS_MAIN_NETTGROSS = "Document-NettGross";
        public const string SETTINGS_MAIN_DECIMALPLACES = "Format-DecimalPlaces";
        public const string SETTINGS_MAIN_MICROENTERPRICE = "Extra-MicroEnterprice";
        public const string SETTINGS_MAIN_ROUNDER5 = "Extra-Round5";
        /// <summary>
        /// Each document kind has a paired Subject key and StartNr key: Bestellung, Invoice, Offer,
        /// Order, DeliveryNote and CreditNote.
        /// </summary>
        public const string SETTINGS_MAIN_BESTELLUNG_SUBJECT = "Document-BestellungSubject";
        public const string SETTINGS_MAIN_BESTELLUNG_STARTNR = "Document-StartBestellungNr";
        public const string SETTINGS_MAIN_INVOICESUBJECT = "Document-InvoiceSubject";
        public const string SETTINGS_MAIN_INVOICESTARTNR = "Document-StartInvoiceNr";
        public const string SETTINGS_MAIN_OFFERSUBJECT = "Document-OfferSubject";
        public const string SETTINGS_MAIN_OFFERSTARTNR = "Document-StartOfferNr";
        public const string SETTINGS_MAIN_ORDERSUBJECT = "Document-OrderSubject";
        public const string SETTINGS_MAIN_ORDERSTARTNR = "Document-StartOrderNr";
        public const string SETTINGS_MAIN_DELIVERYNOTESUBJECT = "Document-DeliveryNoteSubject";
        public const string SETTINGS_MAIN_DELIVERYNOTESTARTNR = "Document-StartDeliveryNoteNr";
        public const string SETTINGS_MAIN_CREDITNOTESUBJECT = "Document-CreditNoteSubject";
        public const string SETTINGS_MAIN_CREDITNOTESTARTNR = "Document-StartCreditNoteNr";
        public const string SETTINGS_MAIN_USEREXTRATEXT = "Application-UserExtraText";
        public const string SETTINGS_MAIN_EEXTRATEXTNAME = "UserVariables-ExtraText";
        public const string SETTINGS_MAIN_APPCOUNTRY = "Application-Country";
        public const string SETTINGS_MAIN_VIEWERZOOMFACTOR = "Viewer-ZoomFactor";
        /// <summary>
        /// TEXT_DOCUMENTS_ values are plain names without the Group- prefix that the setting keys
        /// above carry.
        /// </summary>
        public const string TEXT_DOCUMENTS_PAYCONDITION = "PayCondition";
        public const string TEXT_DOCUMENTS_EXTRATEXT = "ExtraText";
        public const string TEXT_DOCUMENTS_SHORTTEXT = "ShortText";
        public const string TEXT_DOCUMENTS_ENDTEXT = "EndText";
        /// <summary>
        /// These are the fixed file names of the web shop XML settings file and the shop CSV file.
        /// </summary>
        public const string WEBSHOP_XML_SETTING_FILENAME = "KingWebS.xml";
        public const string WEBSHOP_CSV_FILENAME = "shop.csv";

    }

}
