// Stand-in for C1.C1Zip.C1ZipEntry and C1ZipEntryCollection (zip library), over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
    /// <summary>One entry; FileName uses '/' between folders, a folder entry ends with '/'.</summary>
    public class C1ZipEntry
    {
        private readonly string _fileName;

        internal C1ZipEntry(string fileName)
        {
            _fileName = fileName;
        }

        public string FileName
        {
            get { return _fileName; }
        }

        public FileAttributes Attributes
        {
            // In this stub the attributes come only from the name: an entry ending in '/' reports
            // Directory and every other entry reports Archive, unlike C1Zip, which returns the
            // attributes stored with the entry.
            get { return _fileName.EndsWith("/") ? FileAttributes.Directory : FileAttributes.Archive; }
        }
    }

    public class C1ZipEntryCollection
    {
        private readonly C1ZipFile _owner;
        private readonly List<C1ZipEntry> _list = new List<C1ZipEntry>();

        internal C1ZipEntryCollection(C1ZipFile owner)
        {
            _owner = owner;
        }

        internal void Load(C1ZipEntry[] entries)
        {
            _list.Clear();
            _list.AddRange(entries);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public C1ZipEntry this[int index]
        {
            get { return _list[index]; }
        }

        public void Add(string fileName)
        {
            Add(fileName, 0);
        }

        /// <summary>
        /// Adds a file (or a folder entry, without its contents). The entry name keeps the last
        /// pathLevels folders of the path, e.g. level 1 of /a/Database/main.mdb is Database/main.mdb.
        /// </summary>
        public void Add(string fileName, int pathLevels)
        {
            string fullPath = Path.GetFullPath(fileName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string[] parts = fullPath.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            int first = Math.Max(0, parts.Length - 1 - pathLevels);
            string entryName = string.Join("/", parts, first, parts.Length - first);
            bool isFolder = Directory.Exists(fullPath);
            if (isFolder)
                entryName += "/";

            ZipArchive archive = _owner.GetArchive(ZipArchiveMode.Update);
            if (isFolder)
            {
                archive.CreateEntry(entryName).LastWriteTime = Directory.GetLastWriteTime(fullPath);
            }
            else
            {
                using (FileStream source = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ZipArchiveEntry entry = archive.CreateEntry(entryName);
                    entry.LastWriteTime = File.GetLastWriteTime(fullPath);
                    using (Stream target = entry.Open())
                    {
                        source.CopyTo(target);
                    }
                }
            }
            _list.Add(new C1ZipEntry(entryName));
            _owner.OnProgress();
        }

        /// <summary>Writes the entry's contents to destFile, creating its folder if needed.</summary>
        public void Extract(string entryName, string destFile)
        {
            ZipArchiveEntry entry = _owner.GetArchive(ZipArchiveMode.Read).GetEntry(entryName);
            if (entry == null)
                throw new FileNotFoundException("Eintrag nicht gefunden: " + entryName);

            string folder = Path.GetDirectoryName(Path.GetFullPath(destFile));
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            if (_owner.OverwriteReadOnly && File.Exists(destFile) && (File.GetAttributes(destFile) & FileAttributes.ReadOnly) != 0)
                File.SetAttributes(destFile, FileAttributes.Normal);

            using (Stream source = entry.Open())
            using (FileStream target = new FileStream(destFile, FileMode.Create, FileAccess.Write))
            {
                source.CopyTo(target);
            }
            File.SetLastWriteTime(destFile, entry.LastWriteTime.DateTime);
            _owner.OnProgress();
        }

        /// <summary>Takes the entry out of the list; the file loses it on Close.</summary>
        public void Remove(string entryName)
        {
            if (_list.RemoveAll(e => e.FileName == entryName) > 0)
                _owner.MarkRemoved(entryName);
        }
    }
}
