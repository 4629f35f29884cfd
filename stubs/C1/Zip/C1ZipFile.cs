// Stand-in for C1.C1Zip.C1ZipFile (zip library), written over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
    public delegate void ZipProgressEventHandler(object sender, ZipProgressEventArgs e);

    public class ZipProgressEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A zip file on disk. Create starts a new (empty) file, Open reads an existing one; entries
    /// are added, extracted and removed through Entries. Close writes pending changes.
    /// </summary>
    public class C1ZipFile
    {
        private string _fileName;
        private ZipArchive _archive;
        private ZipArchiveMode _mode;
        private C1ZipEntryCollection _entries;
        private readonly List<string> _removed = new List<string>();

        public C1ZipFile()
        {
            _entries = new C1ZipEntryCollection(this);
        }

        public event ZipProgressEventHandler Progress;

        /// <summary>Clears the read-only flag of files that Extract overwrites.</summary>
        public bool OverwriteReadOnly { get; set; }

        public C1ZipEntryCollection Entries
        {
            get { return _entries; }
        }

        public void Create(string fileName)
        {
            Close();
            _archive = new ZipArchive(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Create);
            _mode = ZipArchiveMode.Create;
            _fileName = fileName;
        }

        public void Open(string fileName)
        {
            Close();
            _fileName = fileName;
            ZipArchive archive = GetArchive(ZipArchiveMode.Read);
            C1ZipEntry[] entries = new C1ZipEntry[archive.Entries.Count];
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = new C1ZipEntry(archive.Entries[i].FullName);
            }
            _entries.Load(entries);
        }

        /// <summary>Writes the file; entries removed since Open are deleted from it here.</summary>
        public void Close()
        {
            if (_removed.Count > 0)
            {
                ZipArchive archive = GetArchive(ZipArchiveMode.Update);
                foreach (string name in _removed)
                {
                    ZipArchiveEntry entry = archive.GetEntry(name);
                    if (entry != null)
                        entry.Delete();
                }
                _removed.Clear();
            }
            if (_archive != null)
            {
                _archive.Dispose();
                _archive = null;
            }
            _fileName = null;
            _entries.Load(new C1ZipEntry[0]);
        }

        /// <summary>
        /// The archive for reading (Read) or adding (Update). A new file stays in Create mode for
        /// adding; an opened file is read through a read-only stream and reopened for update only
        /// when something is added or removed entries are deleted on Close.
        /// </summary>
        internal ZipArchive GetArchive(ZipArchiveMode mode)
        {
            if (_fileName == null)
                throw new InvalidOperationException("Es ist keine Zip-Datei geöffnet.");
            if (_archive != null && (_mode == mode || _mode == ZipArchiveMode.Update
                || (_mode == ZipArchiveMode.Create && mode == ZipArchiveMode.Update && _removed.Count == 0)))
                return _archive;
            if (_archive != null)
                _archive.Dispose();
            _archive = null;
            FileStream stream = mode == ZipArchiveMode.Read
                ? new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read)
                : new FileStream(_fileName, FileMode.Open, FileAccess.ReadWrite);
            try
            {
                _archive = new ZipArchive(stream, mode == ZipArchiveMode.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update);
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            _mode = _archive.Mode;
            return _archive;
        }

        internal void MarkRemoved(string entryName)
        {
            _removed.Add(entryName);
        }

        internal void OnProgress()
        {
            if (Progress != null)
                Progress(this, new ZipProgressEventArgs());
        }
    }
}
