/*
 * Holds the data for one contact: name, role, phone and mobile numbers, email, address, town,
 * company, plus the FremdID and FremdIdTyp integers. It carries no logic; the constructor only
 * sets defaults.
 */
using System.Security.Principal;
using System.Windows.Forms;
using WelleNex.ExceptionHandler;


namespace WelleNex.BusinessLayer
{
    namespace Ansprechpartner
    {
        public class Ansprechpartner
        {
            public int ID { get; set; }
            public int FremdID { get; set; }
            public int FremdIdTyp { get; set; }
            public string Vorname { get; set; }
            public string Nachname { get; set; }
            public string Funktion { get; set; }
            public string Telefon { get; set; }
            public string Mobil { get; set; }
            public string Email { get; set; }
            public string Adresse { get; set; }
            public int PLZ { get; set; }
            public string Ort { get; set; }
            public string Firma { get; set; }

            /// <summary>
            /// Every string property starts as string.Empty rather than null, so callers can read
            /// or concatenate fields without null checks. ID, FremdID, FremdIdTyp and PLZ start at
            /// 0.
            /// </summary>
            public Ansprechpartner()
            {
                ID = 0;
                FremdID = 0;
                FremdIdTyp = 0;
                Vorname = string.Empty;
                Nachname = string.Empty;
                Funktion = string.Empty;
                Telefon = string.Empty;
                Mobil = string.Empty;
                Email = string.Empty;
                Adresse = string.Empty;
                Ort = string.Empty;
                Firma = string.Empty;
                PLZ = 0;
            }
        }
    }
}
