/*
 * Declares the wrapped SOAP message contracts for two calls of a collection-case web service.
 * CreateNewAkt sends a debtor and an open invoice and gets back an Aktnummer, and GetAktStatus
 * sends that Aktnummer and gets back the status text, action and claim. Each class is serialized
 * as one wrapper element named by WrapperName, and every field becomes a child element in the same
 * namespace, sent in ascending Order. The namespace strings and Order values fix the XML the
 * service sees, so editing either changes the wire format.
 */
namespace WelleNex.BusinessLayer.ECPServiceReference {
    using System;
    using WelleNex.Mahnungen.ECP;

    /// <summary>
    /// Ein neuer Inkasso-Akt: der Schuldner und die offene Rechnung.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewAkt", WrapperNamespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", IsWrapped=true)]
    public class CreateNewAktRequest {

        /// <summary>
        /// Order starts at 0 in each contract, and these numbers, not the field order in the
        /// source, decide the element sequence.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=0)]
        public AktionTyp Aktion;

        /// <summary>
        /// Geschlecht is an enum and so a value type, which means it is always sent; if nobody sets
        /// it, the value 0 goes out.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=1)]
        public Geschlecht Geschlecht;

        /// <summary>
        /// Nachname oder Firma des Schuldners.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=2)]
        public string Name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=3)]
        public string Vorname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=4)]
        public string Strasse;

        /// <summary>
        /// The postal code is kept as a string so leading zeros survive.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=5)]
        public string PLZ;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=6)]
        public string Ort;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=7)]
        public string Land;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=8)]
        public string Rechnungsnummer;

        /// <summary>
        /// DateTime and decimal are value types, so they are always sent: an unset Rechnungsdatum
        /// goes out as DateTime.MinValue and an unset Forderung as 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=9)]
        public DateTime Rechnungsdatum;

        /// <summary>
        /// Offener Betrag der Rechnung.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=10)]
        public decimal Forderung;
    }

    /// <summary>
    /// Die Nummer, unter der der Akt angelegt wurde.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewAktResponse", WrapperNamespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", IsWrapped=true)]
    public class CreateNewAktResponse {

        /// <summary>
        /// This is the same int that GetAktStatusRequest.Aktnummer takes to look the case up again.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=0)]
        public int Aktnummer;
    }

    /// <summary>
    /// Frage nach dem Stand eines Akts.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAktStatus", WrapperNamespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", IsWrapped=true)]
    public class GetAktStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=0)]
        public int Aktnummer;
    }

    /// <summary>
    /// Der Stand des Akts mit seiner Aktion und Forderung.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAktStatusResponse", WrapperNamespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", IsWrapped=true)]
    public class GetAktStatusResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=0)]
        public string Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=1)]
        public AktionTyp Aktion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", Order=2)]
        public decimal Forderung;
    }
}
