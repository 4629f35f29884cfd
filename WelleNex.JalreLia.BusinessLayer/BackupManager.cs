/*
 * Packs chosen local and network folders and files into one backup zip and restores them, and
 * swaps a compacted Jet database into place. CreateZip writes one inner zip per side, named with
 * _Lokal or _Netzwerk before the extension. It checks each inner zip against the number of entries
 * it tried to add, wraps the inner zips in the outer zip and deletes them. RecoverZip calls
 * UnzipEntries for each side: the matching inner zip and its entries are extracted into the
 * recovery temp folder, then copied to the destination, and the temp folder is emptied. Optimize
 * is meant to run on its own thread and signals its end through OptFlag.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using JRO;
using C1.C1Zip;

using WelleNex.DataAccessLayer;

namespace WelleNex.JalreLia.BusinessLayer
{
    public class BackupManager
    {
        private const string ModulName = "WelleNex.JalreLia.BusinessLayer.BackupManager";
        private bool _OptSuccess = true;
        private string _ErrorString = "";
        /// <summary>
        /// Optimize sets this to true when it ends, whether it succeeded or not, so another thread
        /// can poll OptFlag and then read OptSuccess and ErrorString.
        /// </summary>
        private bool _OptFlag;

        #region Public Variables and Properties

        public bool OptFlag
        {
            get { return _OptFlag; }
            set { _OptFlag = value; }
        }
        public bool OptSuccess
        {
            get { return _OptSuccess; }
            set { _OptSuccess = value; }
        }
        public string ErrorString
        {
            get { return _ErrorString; }
            set { _ErrorString = value; }
        }

        #endregion

        #region Create ZIP-File

        /// <summary>
        /// Inserts the suffix before the last four characters, so "Backup.zip" becomes
        /// "Backup_Netzwerk.zip". The path must end in a four-character extension such as ".zip"; a
        /// string shorter than four characters throws.
        /// </summary>
        private string BuildNetworkName(string ZipPath)
        {
            return ZipPath.Insert(ZipPath.Length - 4, "_Netzwerk");
        }
        /// <summary>
        /// Works the same way with "_Lokal": "Backup.zip" gives "Backup_Lokal.zip".
        /// CheckInternalZips and UnzipEntries find the inner zips by these suffixes.
        /// </summary>
        private string BuildLocalName(string ZipPath)
        {
            return ZipPath.Insert(ZipPath.Length - 4, "_Lokal");
        }

        /// <summary>
        /// Returns true only when every count check passes and the outer zip is written.
        /// DeleteTempBackupFiles removes only the inner zips, never the outer file at
        /// LocalDestinationPath plus ZIPFileName.
        /// </summary>
        public bool CreateZip(BackupData BackData)
        {
            bool CreationSuccessfull = true;
            string TempFileName = "";
            C1ZipFile LocalTempZip = null;
            C1ZipFile NetworkTempZip = null;
            C1ZipFile ZipFile = null;

            try
            {
                //TempBackupFolder
                TempFileName = Path.Combine(BackData.LocalDestinationPath, BackData.ZIPFileName);

                //alle File-Entries der LokalenFolders rein
                LocalTempZip = new C1ZipFile();
                // Each progress event calls ZipProgress, which lets the window process its
                // messages while the zip is written.
                LocalTempZip.Progress += new ZipProgressEventHandler(ZipProgress);
                LocalTempZip.Create(BuildLocalName(TempFileName));
                // compareValue is the number of entries AddEntries tried to add. A file that
                // AddFile could not add is still counted, so a failure shows up as a larger count
                // than Entries.Count. LocalElement must be a list here because AddEntries reads
                // its Count; a null list throws and ends in the catch below.
                int compareValue = AddEntries(BackData.LocalSourcePath, ref LocalTempZip, BackData.LocalElement);
                bool ZipFileOK = (compareValue == LocalTempZip.Entries.Count);
                // The inner zip is closed before it is packed into the outer zip further down.
                LocalTempZip.Close();

                // An empty NetworkSourcePath means a local-only backup: no network inner zip is
                // built, and the outer zip holds one entry.
                if (BackData.NetworkSourcePath != "")
                {
                    NetworkTempZip = new C1ZipFile();
                    NetworkTempZip.Progress += new ZipProgressEventHandler(ZipProgress);
                    NetworkTempZip.Create(BuildNetworkName(TempFileName));
                    compareValue = AddEntries(BackData.NetworkSourcePath, ref NetworkTempZip, BackData.NetworkElement);
                    // Both checks must hold: the local result is kept and the network one added.
                    ZipFileOK = ZipFileOK && (compareValue == NetworkTempZip.Entries.Count);
                    NetworkTempZip.Close();
                }

                if (!ZipFileOK)
                {
                    // This removes the inner zips; nothing has been written at TempFileName itself
                    // yet.
                    DeleteTempBackupFiles(TempFileName);
                    _ErrorString = "Beim Anlegen der Sicherung konnten eine oder mehrere Dateien nicht gesichert werden.";
                    return false;
                }

                //alle ZIP-File-Entries hinzu. zweiten Zip-File anlegen.
                //Dabei nur die erstellten WelleNex_Lokal.ZIP und WelleNex_Netzwerk.ZIP
                ZipFile = new C1ZipFile();
                // The outer zip gets the plain name, the same name the two inner names were built
                // from.
                ZipFile.Create(TempFileName);
                if (BackData.NetworkSourcePath != "")
                {
                    ZipFile.Entries.Add(BuildNetworkName(TempFileName));
                }
                ZipFile.Entries.Add(BuildLocalName(TempFileName));
                // Compares the count of inner zips with the number added (2 with a network part,
                // else 1).
                ZipFileOK = (ZipFile.Entries.Count == (BackData.NetworkSourcePath != "" ? 2 : 1));
                ZipFile.Close();

                //Temp-Files löschen
                DeleteTempBackupFiles(TempFileName);

                if (!ZipFileOK)
                {
                    CreationSuccessfull = false;
                    _ErrorString = "Beim Anlegen der Sicherung konnte die Sicherungsdatei nicht vollständig erstellt werden.";
                }

            }
            catch (Exception ex)
            {
                CreationSuccessfull = false;
                _ErrorString = ex.Message;
                PublicCode.WriteErrorLog(ex.Message, ModulName, "CreateZip");
                // Closes what is still open (a closed zip stays closed) so that the inner zips
                // can be deleted; the first error is the one reported.
                foreach (C1ZipFile OpenZip in new C1ZipFile[] { LocalTempZip, NetworkTempZip, ZipFile })
                {
                    try { if (OpenZip != null) OpenZip.Close(); }
                    catch (Exception) { }
                }
                DeleteTempBackupFiles(TempFileName);
            }

            return CreationSuccessfull;
        }

        /// <summary>
        /// Adds each element below DataLocation according to its Type. "Folder" is added
        /// recursively, "File" as one entry, and any other Type is ignored. An element that does
        /// not exist is skipped and not counted, so a missing item does not make the backup fail.
        /// The method returns the number of entries it tried to add.
        /// </summary>
        private int AddEntries(string DataLocation, ref C1ZipFile TempZip, List<BackupElement> TempElements)
        {
            int result = 0;

            if (TempElements.Count > 0)
            {
                //jetzt alle zu backupenden Ordner durchlaufen ...
                foreach (BackupElement element in TempElements)
                {
                    switch (element.Type)
                    {
                        case "Folder":
                            string CurDir = Path.Combine(DataLocation, element.Name);
                            if (!Directory.Exists(CurDir))
                                continue;
                            result += AddEntriesRecursive(ref TempZip, CurDir, 0);
                            break;
                        case "File":
                            string CurFile = Path.Combine(DataLocation, element.Name);
                            if (File.Exists(CurFile))
                            {
                                bool FilesAddOK = true;
                                AddFile(CurFile, 0, ref TempZip, ref FilesAddOK);
                                result++;
                            }
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the folder itself, then its files, then each subfolder, and returns the number of
        /// entries it tried to add. For example, a folder with two files and one empty subfolder
        /// gives 1 + 2 + 1 = 4. PathLevel rises by one per depth and is passed to Entries.Add for
        /// every entry. An exception ends this folder; it is logged and the count reached so far is
        /// returned.
        /// </summary>
        private int AddEntriesRecursive(ref C1ZipFile TempZip, string CurFolder, int PathLevel)
        {
            int result = 0;
            // Each call has its own flag, so AddFile logs at most one failure for the files of
            // each folder.
            bool FilesAddOK = true;
            try
            {
                TempZip.Entries.Add(CurFolder, PathLevel);
                result++;
                PathLevel++;

                //first add all the Files
                string[] files = Directory.GetFiles(CurFolder);
                foreach (string file in files)
                {
                    AddFile(file, PathLevel, ref TempZip, ref FilesAddOK);
                    result++;
                }
                //Rekusiver Aufruf der Unterordner
                string[] dirs = Directory.GetDirectories(CurFolder);
                for (int i = 0; i < dirs.Length; i++)
                {
                    result += AddEntriesRecursive(ref TempZip, dirs[i], PathLevel);
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "AddEntriesRec");
            }
            return result;
        }

        /// <summary>
        /// Errors are caught here and not passed on. The caller still counts the file, and that is
        /// how CreateZip notices it was left out.
        /// </summary>
        private void AddFile(string file, int pathLevel, ref C1ZipFile TempZip, ref bool FilesAddOK)
        {
            try
            {
                TempZip.Entries.Add(file, pathLevel);
            }
            catch (Exception e)
            {
                //nur ein mal eine Meldung, ansonsten kann es sein dass tausende von Fehlern daher kommen (z.b. bei < DB-Datei)
                //Fehler ins Log und weitermachen, wenn problem besteht sieht mans im Dateimanager
                if (FilesAddOK)
                {
                    FilesAddOK = false;
                    PublicCode.WriteErrorLog(e.Message + "; Datei: " + file, ModulName, "AddFile");
                }
            }
        }

        private void ZipProgress(object sender, ZipProgressEventArgs e)
        {
            // DoEvents processes pending window messages on the calling thread during long zip
            // work.
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes both inner zips derived from Path, if they exist. The first failed deletion is
        /// logged and the method returns false.
        /// </summary>
        private bool DeleteTempBackupFiles(string Path)
        {
            bool Successfull = true;
            try
            {
                FileInfo fileToDelete;
                foreach (string tempFile in new string[] { BuildLocalName(Path), BuildNetworkName(Path) })
                {
                    fileToDelete = new FileInfo(tempFile);
                    if (fileToDelete.Exists) fileToDelete.Delete();
                }
            }
            catch (Exception ex)
            {
                Successfull = false;
                PublicCode.WriteErrorLog(ex.Message, ModulName, "DeleteTempFiles");
            }
            return Successfull;
        }

        /// <summary>
        /// Counts the outer-zip entries whose names end in "_Lokal.zip" or "_Netzwerk.zip", matched
        /// case-sensitively: a local-only backup gives 1, a full one 2. An archive that cannot be
        /// read is logged and gives 0, the same result as an archive with no inner zips.
        /// </summary>
        public int CheckInternalZips(string Path)
        {
            int Result = 0; //noch keiner gefunden

            try
            {
                C1ZipFile ZipFile = new C1ZipFile();
                ZipFile.Open(Path);

                for (int i = 0; i < ZipFile.Entries.Count; i++)
                {
                    if (ZipFile.Entries[i].FileName.EndsWith("_Lokal.zip"))
                    {
                        Result++;
                    }
                    if (ZipFile.Entries[i].FileName.EndsWith("_Netzwerk.zip"))
                    {
                        Result++;
                    }
                }
                ZipFile.Close();
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "CheckInternalZips");
                return 0;
            }
            return Result;
        }

        #endregion

        #region Restore ZIP-File

        // Wenn KingNotes gewählt ist, ZWINGEND im entsprechenden Ordner suchen, denn sonst gibt es bei ausgewähltem Netzwerk eine Exception

        public bool RecoverZip(BackupData BackData)
        {
            // The local part is restored first, and the method returns at once if it fails. A null
            // element list skips its part.
            string LocalExtension = "Lokal";
            string NetworkExtension = "Netzwerk";
            bool Success = true;
            _ErrorString = "";

            if (BackData.LocalElement != null)
            {
                //Lokale Anteile entpacken
                Success = UnzipEntries(BackData.ZIPFileName, BackData.LocalDestinationPath, BackData.LocalElement, LocalExtension);
                if (!Success) //wenn fehler -> sofort raus.
                {
                    return Success;
                }
            }

            if (BackData.NetworkElement != null)
            {
                //Netzwerk Anteile entpacken
                string WelleNexNetworkFolder = "";
                if (BackData.Application == "KingNotes")
                {
                    WelleNexNetworkFolder = PublicCode.MainInfo.ValneRiaNetworkPath;
                }
                if (BackData.Application == "WelleNex")
                {
                    WelleNexNetworkFolder = PublicCode.MainInfo.NetworkPath;
                }

                if (!Success)
                {
                    UnzipEntries(BackData.ZIPFileName, BackData.NetworkDestinationPath, BackData.NetworkElement, NetworkExtension);
                }
                else
                {
                    Success = UnzipEntries(BackData.ZIPFileName, WelleNexNetworkFolder, BackData.NetworkElement, NetworkExtension);
                }
            }

            //Cleaning des Temp-Ordners
            string TempDir = Path.Combine(Path.Combine(Application.StartupPath, PublicConst.APPLICATION_FOLDER), PublicConst.RECOVERY_TEMP_FOLDER);
            // Empties the recovery temp folder but keeps the folder itself. This step is not
            // reached when the local part failed and returned early.
            DeleteTempRecoveryFiles(TempDir);

            return Success;
        }

        /// <summary>
        /// Works in three steps. First it extracts the inner zip named *_&lt;Extension&gt;.zip from
        /// the backup at ZipRecoveryPath into the temp folder. Next it extracts the entries that
        /// belong to TempElements from that inner zip into temp. Last it copies them to
        /// DestinationPath. Nothing reaches DestinationPath unless every file extracted. Any
        /// exception, including an entry that CombineInside rejects, is logged, stored in
        /// ErrorString and makes the method return false.
        /// </summary>
        public bool UnzipEntries(string ZipRecoveryPath, string DestinationPath, List<BackupElement> TempElements, string Extension)
        {
            bool RestoreSuccess = true;
            System.Text.StringBuilder allOutPut = new System.Text.StringBuilder(); //alle Entpack-Protokollmeldungen

            // This is the same folder that RecoverZip empties afterwards.
            string TempDir = Path.Combine(Path.Combine(Application.StartupPath, PublicConst.APPLICATION_FOLDER), PublicConst.RECOVERY_TEMP_FOLDER);

            // One C1ZipFile object is used first for the outer zip and then for the inner one; the
            // finally block closes whichever is open.
            C1ZipFile ZipFile = new C1ZipFile();
            try
            {
                // Lets Extract replace read-only files already in the temp folder.
                ZipFile.OverwriteReadOnly = true;
                ZipFile.Progress += new ZipProgressEventHandler(ExtractProgress);

                //Ziel-ZIP öffnen
                ZipFile.Open(ZipRecoveryPath);

                //sicherstellen, dass der Temporary-Ordner da ist
                if (!Directory.Exists(TempDir))
                {
                    Directory.CreateDirectory(TempDir);
                }

                //Interne Zips extrahieren in den TEMP-Ordner
                string InternalZipName = "";
                // If several entries end with the suffix, each one is extracted and the last one
                // is used.
                for (int i = 0; i < ZipFile.Entries.Count; i++)
                {
                    if (ZipFile.Entries[i].FileName.EndsWith("_" + Extension + ".zip"))
                    {
                        string FileName = ZipFile.Entries[i].FileName;
                        ZipFile.Entries.Extract(FileName, CombineInside(TempDir, FileName));
                        InternalZipName = FileName;
                    }
                }
                //ZipDatei schliessen
                ZipFile.Close();

                //Dateiname des internen Zips: der eben extrahierte Eintrag (auch bei umbenannter Sicherungsdatei).
                string InternalZipPath = Path.Combine(TempDir, InternalZipName);

                // If no entry matched, InternalZipName is empty and the path opened here is
                // TempDir itself.
                ZipFile.Open(InternalZipPath);
                List<string> UnzippedFiles = new List<string>();
                List<string> UnzippedFolders = new List<string>();
                string output = "";

                // For each element the entries are scanned from the start; j only moves past
                // entries that stay in the list.
                for (int i = 0; i < TempElements.Count; i++)
                {
                    int j = 0;
                    while (j < ZipFile.Entries.Count)
                    {
                        C1ZipEntry aZipEntry = ZipFile.Entries[j];
                        // Matches the element itself or an entry below it, ignoring case; an element
                        // named "Data" does not match "Database".
                        if ((aZipEntry.FileName.ToLower() + "/").StartsWith(TempElements[i].Name.ToLower() + "/"))
                        {
                            // Attributes.ToString() lists the flag names, for example "ReadOnly,
                            // Directory", so this test is true for folder entries. Folders are
                            // only created in temp and recorded, and they stay in the archive.
                            if (aZipEntry.Attributes.ToString().Contains(FileAttributes.Directory.ToString()))
                            {
                                string FolderDir = CombineInside(TempDir, aZipEntry.FileName);
                                if (!Directory.Exists(FolderDir)) Directory.CreateDirectory(FolderDir);
                                UnzippedFolders.Add(aZipEntry.FileName);
                                j++;
                            }
                            else
                            {
                                // A file entry is extracted and then removed from the inner zip,
                                // even when extraction failed. The next entry therefore moves into
                                // slot j, and a later element whose name overlaps does not handle
                                // it again. The removal changes the extracted copy in the temp
                                // folder, not the backup.
                                output = aZipEntry.FileName;
                                #region Debug-ZIP-Entpacker
                                //always extract to the temporary folder
                                try
                                {
                                    ZipFile.Entries.Extract(aZipEntry.FileName, CombineInside(TempDir, aZipEntry.FileName));
                                    UnzippedFiles.Add(aZipEntry.FileName);
                                    output += " --> Unzip OK";
                                }
                                catch (Exception err)
                                {
                                    // One failed file makes the whole restore fail, but the loop
                                    // still extracts the remaining files into temp.
                                    RestoreSuccess = false;
                                    output += " --> Unzip ERROR (" + err.Message + ")";
                                }
                                #endregion

                                //No double entries!
                                ZipFile.Entries.Remove(aZipEntry.FileName);
                                allOutPut.AppendLine(output);
                            }
                        }
                        else
                        {
                            j++;
                        }
                    }
                }
                ZipFile.Close();

                #region Proofing the Database Version - we had trable with that in the past
                // Runs when the elements include the WelleNex Database folder (not for templates
                // only, nor for KingNotes). It expects Temp\Database\main.mdb to have been extracted.
                if (TempElements.Exists(e => e.Name == PublicConst.WELLENEX_DATABASE_FOLDER))
                {
                    // Opens the extracted main.mdb with the Jet provider string and counts the
                    // rows of DokumentAuftrag. Any exception, such as a missing table or file, is
                    // taken to mean an older backup.
                    string WelleNexDB = Path.Combine(Path.Combine(TempDir, PublicConst.WELLENEX_DATABASE_FOLDER), PublicConst.WELLENEX_DATABASE);
                    string ConnString = string.Format(PublicConst.WELLENEX_DB_PROVIDER, WelleNexDB);
                    OleDbDataAccess DataAccess = new OleDbDataAccess();
                    try
                    {
                        DataAccess.ConnString = ConnString;
                        DataAccess.OpenConnection();

                        string srQueryString = "SELECT count(*) from DokumentAuftrag";
                        int i = (int)DataAccess.GetSingleResult(srQueryString);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Sie versuchen eine Datensicherung aus einer Vorgängerversion von WelleNex wiederherzustellen.\nDies ist leider NICHT möglich. Es können nur WelleNex 2011 Datensicherungen wiederhergestellt werden.");
                        // Returns before any copying, so the destination is left as it was. The
                        // finally blocks still close the connection and the zip. ErrorString is
                        // not set on this path.
                        return false;
                    }
                    finally
                    {
                        DataAccess.CloseConnection();
                    }
                }
                #endregion

                // Folders are created first, so that File.Copy, which overwrites existing files,
                // finds its target directories.
                if (RestoreSuccess)
                {
                    //download OK, mach das mit dem Kopieren

                    //erst die Ordner, die ActZipEntry sind anlegen
                    for (int i = 0; i < UnzippedFolders.Count; i++)
                    {
                        string ReDir = CombineInside(DestinationPath, UnzippedFolders[i]);
                        if (!Directory.Exists(ReDir)) Directory.CreateDirectory(ReDir);
                    }
                    //jetzt die Files hierhin kopieren
                    for (int i = 0; i < UnzippedFiles.Count; i++)
                    {
                        string ReFile = CombineInside(TempDir, UnzippedFiles[i]);
                        string SetFile = CombineInside(DestinationPath, UnzippedFiles[i]);
                        File.Copy(ReFile, SetFile, true);
                    }
                }
                else
                {
                    //Hier funktioniert das Wiederherstellen nicht, daher wird der ErrorString gesetzt, der ausgegeben wird.
                    _ErrorString = "Beim Wiederherstellen konnten eine oder mehrerer Dateien nicht entpackt werden.";
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "UnzipEntries");
                _ErrorString = ex.Message;
                RestoreSuccess = false;
            }
            finally
            {
                ZipFile.Close();
            }
            return RestoreSuccess;
        }

        /// <summary>
        /// Joins BasePath and EntryName, but throws IOException when the full result does not lie
        /// below the full base path. For example, base C:\T with "..\x" resolves to C:\x and
        /// throws. A rooted EntryName, which Path.Combine returns unchanged, fails the same test.
        /// The separator added to Root keeps C:\T2 from passing as inside C:\T. An empty base
        /// stands for the current directory. The unresolved combined path is returned.
        /// </summary>
        private static string CombineInside(string BasePath, string EntryName)
        {
            string Combined = Path.Combine(BasePath, EntryName);
            string Root = Path.GetFullPath(string.IsNullOrEmpty(BasePath) ? "." : BasePath);
            if (!Root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                Root += Path.DirectorySeparatorChar;
            string Full = Path.GetFullPath(Combined);
            if (!Full.StartsWith(Root, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Ungültiger Eintrag im Archiv: " + EntryName);
            return Combined;
        }

        /// <summary>
        /// Deletes the files and subfolders in DeletionPath but keeps the folder itself. The first
        /// error stops the rest and is only logged.
        /// </summary>
        private void DeleteTempRecoveryFiles(string DeletionPath)
        {
            try
            {
                string[] Files = Directory.GetFiles(DeletionPath);
                foreach (string file in Files)
                {
                    File.Delete(file);
                }

                string[] Folders = Directory.GetDirectories(DeletionPath);
                foreach (string folder in Folders)
                {
                    Directory.Delete(folder, true);
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "DeleteTempRecoveryFiles");
            }
        }

        private void ExtractProgress(object sender, ZipProgressEventArgs e)
        {
            Application.DoEvents();
        }

        #endregion

        #region Maintance Methoden

        #region DeleteTempDb
        /// <summary>
        /// The compacted copy beside the database, e.g. main.mdb gives main_temp.mdb.
        /// </summary>
        public static string TempDbName(string Database)
        {
            return Path.ChangeExtension(Database, null) + "_temp" + Path.GetExtension(Database);
        }

        /// <summary>
        /// Expects &lt;db&gt;_temp.mdb, the compacted copy. On success, and only when that copy
        /// exists, it replaces the database with it. In every case the temp file is deleted afterwards.
        /// </summary>
        public void DeleteTempDb(bool Success, string Database)
        {
            try
            {
                FileInfo temp = new FileInfo(TempDbName(Database));
                if (Success && temp.Exists)
                {
                    FileInfo main = new FileInfo(Database);
                    if (main.Exists)
                    {
                        // FileInfo.Delete throws on a read-only file, so the read-only attribute
                        // is cleared first.
                        if (main.IsReadOnly)
                        {
                            main.Attributes = FileAttributes.Normal;
                        }
                        main.Delete();
                    }
                    if (temp.Exists)
                    {
                        // CopyTo does not overwrite, which is why the database was deleted before
                        // this copy.
                        temp.CopyTo(Database);
                    }
                }
                if (temp.Exists) temp.Delete();
            }
            catch (Exception ex)
            {
                _ErrorString = ex.Message;
                PublicCode.WriteErrorLog(ex.Message, ModulName, "DeleteTempDb");
            }
        }
        #endregion

        #region Optimize - Verdichtung und Reparation der Datenbank

        public void Optimize(object ThreadData) //object ist eine PARAMETERIZED ThreadStart
        {
            try
            {
                // ThreadData must be a string array. Its first two items are passed to
                // CompactDatabase as source and destination.
                string[] TempArguments = (string[])ThreadData;

                JRO.JetEngine dB = new JRO.JetEngine();
                dB.CompactDatabase(TempArguments[0], TempArguments[1]);

                _OptSuccess = true;
            }
            catch (Exception ex)
            {
                _ErrorString = ex.Message;
                PublicCode.WriteErrorLog(ex.Message, ModulName, "Optimize");
                _OptSuccess = false;
            }
            // Set last, after OptSuccess and ErrorString, so a thread that sees OptFlag as true
            // can read both. This method never sets it back to false.
            _OptFlag = true;
        }

        #endregion

        #endregion
    }
}
