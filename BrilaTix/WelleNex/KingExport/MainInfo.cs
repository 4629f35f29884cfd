/*
 * Holds where the WelleNex database lives, whether a network path is used, the default folder and
 * file for each export type, and display settings, all read from the settings file.
 */
namespace WelleNex.KingExport
{
    /// <summary>
    /// Wo die Datenbank liegt, und die Vorgaben des Exports aus der Einstellungsdatei. Der
    /// Konstruktor markiert die Datenbank als vorhanden; CheckDatabases löscht das nur, wenn die
    /// main.mdb fehlt.
    /// </summary>
    public struct MainInfo
    {
        public bool WelleNexDatabaseExist;
        public string WelleNexDatabasePath;
        public bool UseNetwork;
        public string NetworkPath;

        public string OffenePostenDefaultPath;
        public string OffenePostenDefaultFile;
        public string EingängeDefaultPath;
        public string EingängeDefaultFile;
        public string KundenDefaultPath;
        public string KundenDefaultFile;
        public string ArtikelDefaultPath;
        public string ArtikelDefaultFile;
        public string RechnungenDefaultPath;
        public string RechnungenDefaultFile;

        public string ShowFile;
        public string OddEvenLineColor;
        public string XlsSecondLineColor;

        /// <summary>
        /// A default MainInfo would leave every string null and the existence flag false. This
        /// constructor sets all strings to empty and the flag to true, so only UseNetwork comes
        /// from the caller.
        /// </summary>
        public MainInfo(bool networkInUse)
        {
            this.UseNetwork = networkInUse;
            this.NetworkPath = "";
            this.WelleNexDatabaseExist = true;
            this.WelleNexDatabasePath = "";

            this.OffenePostenDefaultPath = "";
            this.OffenePostenDefaultFile = "";
            this.EingängeDefaultPath = "";
            this.EingängeDefaultFile = "";
            this.KundenDefaultPath = "";
            this.KundenDefaultFile = "";
            this.ArtikelDefaultPath = "";
            this.ArtikelDefaultFile = "";
            this.RechnungenDefaultPath = "";
            this.RechnungenDefaultFile = "";

            this.ShowFile = "";
            this.OddEvenLineColor = "";
            this.XlsSecondLineColor = "";
        }
    }
}
