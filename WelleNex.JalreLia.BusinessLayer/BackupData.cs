/*
 * Describes one backup or restore job for BackupManager: the source and destination folders for
 * the local and network part, the zip name, and the element lists to pack or unpack. The
 * constructor leaves both lists null. CreateZip needs LocalElement set, and NetworkElement as well
 * when NetworkSourcePath is not empty. RecoverZip skips any part whose list is null.
 */
using System.Collections.Generic;

namespace WelleNex.JalreLia.BusinessLayer
{
    public struct BackupData
    {
        public string LocalSourcePath;
        public string NetworkSourcePath;
        public string LocalDestinationPath;
        public string NetworkDestinationPath;
        /// <summary>
        /// RecoverZip compares this with "KingNotes" or "WelleNex" to pick the network target folder.
        /// </summary>
        public string Application;
        public string ZIPFileName;
        public List<BackupElement> LocalElement;
        public List<BackupElement> NetworkElement;

        public BackupData(string application)
        {
            Application = application;
            LocalSourcePath = "";
            NetworkSourcePath = "";
            LocalDestinationPath = "";
            NetworkDestinationPath = "";
            ZIPFileName = "";
            LocalElement = null;
            NetworkElement = null;
        }
    }
}
