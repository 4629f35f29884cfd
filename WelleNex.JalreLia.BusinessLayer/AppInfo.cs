/*
 * Carries what startup learns about the WelleNex database: whether main.mdb was found, its folder,
 * whether a network share is used, and the network paths. PublicCode.MainInfo holds the shared
 * instance.
 */
namespace WelleNex.JalreLia.BusinessLayer
{
    public struct AppInfo
    {
        public bool WelleNexDatabaseExist;
        public string WelleNexDatabasePath;
        public bool UseNetwork;
        public string NetworkPath;
        public string ValneRiaNetworkPath;

        public AppInfo(bool networkInUse)
        {
            this.UseNetwork = networkInUse;
            this.NetworkPath = "";
            this.WelleNexDatabaseExist = true;
            this.WelleNexDatabasePath = "";
            this.ValneRiaNetworkPath = "";
        }

    }
}
