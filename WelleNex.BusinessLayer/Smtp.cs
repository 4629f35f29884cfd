namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Die E-Mail-Einstellungen: Abschnitt [SMTP] der settings.ini und die Signatur.
    /// </summary>
    public class Smtp
    {
        public string User { get; set; }
        /// <summary>
        /// Name oder Adresse des SMTP-Servers.
        /// </summary>
        public string SmtpAddress { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public bool Ssl { get; set; }
        /// <summary>
        /// Anzeigename des Absenders.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// E-Mail-Adresse des Absenders.
        /// </summary>
        public string MailAddress { get; set; }
        public string Signatur { get; set; }
        /// <summary>
        /// Eine Kopie jeder Mail geht an den Absender.
        /// </summary>
        public bool CopyForMe { get; set; }
    }
}
