using System;
using System.Collections;
using System.IO;
using System.Text;

namespace WelleNex.IniSettings
{
	/// <summary>
	/// Supplied INIFile based reader.  This class reads the ini like file
	/// structure composed of key/value pairs and comments.
	/// </summary>
	public class INIFile 
	{
		private INIFileEventArgs _oINIEventArgs = null;
		
		private INIContents _oINIContents = null;
		private string _sFileName = "";
		private bool _bIsDirty = false;
		private bool _bCacheFile = true;

		private static string NL = Environment.NewLine;
		/// <summary>
		/// Built once, when the class is first used, with the comment char in effect then; changing
		/// CommentChar later does not change this header.
		/// </summary>
		private static string _sHeader = "" +
			INILine.CommentChar + " Use '" + INILine.CommentChar + "' to create an inline comment." + NL + NL + NL + NL + NL; 

		/// <summary>
		/// Default Constructor.  Creates a new (blank) INI File Object.
		/// </summary>
		public INIFile() 
		{
		}

		/// <summary>
		/// Constructor.  Sets the ini file name and reads the file into memory.
		/// 
		/// If the file cannot be found, will attempt to create an empty file.
		/// </summary>
		/// <param name="fileName">the name of the file to load</param>
		public INIFile(string fileName) : this() 
		{
			this.INIFileName = fileName;
		}

		/// <summary>
		/// Creates a settings file object from the provided INI file.
		/// 
		/// </summary>
		/// <param name="fileName">The settings file name</param>
		/// <param name="cacheFile">True cache the file in memory, false do not cache</param>
		public INIFile(string fileName, bool cacheFile) : this() 
		{
			this.CacheFile = cacheFile;
			this.INIFileName = fileName;
		}

		/// <summary>
		///  Adds a listener.   This listener will be notified when the INI file changes.
		/// </summary>
		public event INIFileChangedHandler INIFileChanged;
		
		/// <summary>
		/// Notifies all listeners that the INI file has changed.
		/// </summary>
		/// <param name="e">describes the change</param>
		protected internal virtual void fireINIFileUpdated(INIFileEventArgs e) 
		{
			// The listeners are read once, so a listener removed on another thread between the
			// check and the call cannot cause a null reference.
			INIFileChangedHandler handler = INIFileChanged;
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Sets/Gets if the INI Contents are cached or not.
		/// </summary>
		public bool CacheFile 
		{
			get 
			{
				return _bCacheFile;
			}
			set 
			{
				_bCacheFile = value;
				// Switching caching on loads the file at once if nothing is in memory yet.
				if ((CacheFile == true) && (_oINIContents == null)) 
				{
					this.readINIFile();
				}
			}
		}

		/// <summary>
		///  Returns if the INIReader is CaseSensitive or not.  By default, all the INIReader
		///   objects are case sensitive.  This can be changed by setting CaseSensitive to 
		///	  false.
		/// </summary>
		public static bool CaseSensitive 
		{
			get 
			{
				return INILine.CaseSensitive;
			}
			set 
			{
				INILine.CaseSensitive = value;
			}
		}

		/// <summary>
		/// Sets/Gets the comment char that identifies the beginning of a comment line or
		/// inline comment.   The default value is '#'.
		/// </summary>
		public static char CommentChar 
		{
			get 
			{
				return INILine.CommentChar;
			}
			set 
			{
				INILine.CommentChar = value;
			}
		}

		/// <summary>
		/// Sets/Gets the file name.  Settings a new file name, resets the
		/// INIFile.
		/// </summary>
		public string INIFileName 
		{
			get 
			{
				return _sFileName;
			}
			set 
			{
				// Throws if given null, because Trim is called before the check.
				_sFileName = value.Trim();
				if ((_sFileName != null)&&(!_sFileName.Equals(""))) 
				{
					if (CacheFile == true) 
					{
						// With caching off, setting the name does not read the file; reading waits
						// until the first access.
						this.readINIFile();
					}
				}
			}
		}

		/// <summary>
		/// Sets/Gets the header this INIFile uses when recreating a deleted file, or
		/// if the file cannot not be found.
		/// </summary>
		public static string INIHeader 
		{
			get 
			{
				return _sHeader;
			}
			set 
			{
				_sHeader = value;
			}
		}

		/// <summary>
		/// Initializes the notification event object
		/// </summary>
		/// <param name="iniLine">the line that changed</param>
		/// <param name="deleted">true if the line was deleted</param>
		private void initINIEventArgs(INILine iniLine, bool deleted) 
		{
			_oINIEventArgs = new INIFileEventArgs();
			_oINIEventArgs.setINILine(iniLine, deleted);
		}

		/// <summary>
		///  Creates the INIFile (based upon the filename created during construction
		/// </summary>
		/// <param name="recreate">
		/// if true, the file is created all over again, starting with the INI header
		/// </param>
		/// <returns>a StreamWriter appending to the file.</returns>
		private StreamWriter createINIFile(bool recreate) 
		{
			string headerLines = getHeaderLines(recreate);

			// Opens in append mode with ISO-8859-1 encoding, the encoding the file is read with.
			StreamWriter bw =new StreamWriter(INIFileName, true, System.Text.Encoding.GetEncoding("iso-8859-1"));

			if (!headerLines.Equals("")) 
			{
				bw.WriteLine(headerLines);
			}
			return bw;
		}

		/// <summary>
		/// Returns the header lines to be written, deleting the existing file first when it is to be recreated.
		/// </summary>
		/// <param name="recreate">true if the file should be recreated</param>
		private string getHeaderLines(bool recreate) 
		{
			string headerLines = "";
			if ((recreate == true) && (File.Exists(this.INIFileName))) 
			{
				// When recreating, the old file is deleted and rewritten from memory; the header
				// is only added if there is nothing in memory.
				File.Delete(this.INIFileName);

				//recreate the file
				if (_oINIContents == null) 
				{
					headerLines = INIHeader;
				}
			}
			else if (File.Exists(this.INIFileName)== false) 
			{
				headerLines = INIHeader;
			}
			return headerLines;
		}

		/// <summary>
		///  Reads the INI file into memory, section by section and line by line, if necessary.
		/// </summary>
		/// <returns>
		///  true if the ini file was created; false if the file name is empty
		///  or if the file already exists.
		/// </returns>
		public Boolean readINIFile() 
		{
			StreamReader bf = null;
			Boolean fileCreated = false;
			try 
			{
				if (INIFileName.Equals("")) 
				{
					// Without a file name the contents are kept in memory only.
					if (this._oINIContents == null) 
					{
						this._oINIContents = new INIContents();
					}
					return false;
				}

				// Reading throws away any changes in memory that have not been saved.
				this.clearCache();
				this._oINIContents = new INIContents();
				
				// Always rewrite the file to create the header if the file doesn't exist,
				// even if the file is empty.
				if (File.Exists(this.INIFileName)== false) 
				{
					// A missing file is first created on disk with the header, then read back so
					// the header becomes part of the contents.
					StreamWriter bw = createINIFile(false);
					bw.Close();
					fileCreated = true;
				}

				String line = "";
				bf = new StreamReader(INIFileName, Encoding.GetEncoding("iso-8859-1"));
				while ((line = bf.ReadLine())!= null) 
				{
					this._oINIContents.appendLine(line);
				}
			}
			catch (Exception ex) 
			{
				outputExc(ex.Message, ex.StackTrace);
				// Rethrowing with "throw ex" replaces the original stack trace.
				throw ex;
			} 
			finally 
			{
				if (bf != null) 
				{
					bf.Close();
				}
			}
			return fileCreated;
		}

		/// <summary>
		/// Writes an INI file out by reading the working ini cache.
		/// </summary>
		/// <returns>
		///  true if the ini file was written; false if the cache is empty
		///  or no file name is set. Write errors are thrown.
		/// </returns>
		private bool writeINIFile() 
		{
			StreamWriter bw = null;
			bool fileCreated = false;
			if ((_oINIContents == null)||(INIFileName.Equals(""))) 
			{ // there are no contents, or no file to write them to.
				return fileCreated;
			}
			try 
			{
				IEnumerator iter = this._oINIContents.getINIContents();

				// The iterator is taken before the file is deleted and rewritten, but it reads
				// only the in-memory list.
				bw = createINIFile(true);
				if (bw == null) 
				{
					return fileCreated;
				}
				for (; iter.MoveNext(); ) 
				{
					INILine line = (INILine)iter.Current;
					bw.WriteLine(line.GetLineText);
					if (line.GetLineType == INILine.LINE_TYPE_SECTION) 
					{
						INILine[] subLines  = ((INISection)line).getINILines();
						for (int i = 0; i < subLines.Length; i++) 
						{
							// Lines inside a section are written straight after its header,
							// keeping the two-level order.
							bw.WriteLine(subLines[i].GetLineText);
						}
					}
				}
				resetCache();
				setDirty(false);
				fileCreated = true;
			}
			catch (System.IO.IOException ex) 
			{
				outputExc(ex.Message, ex.StackTrace);
				// Write errors reach the caller; the dirty flag stays set and listeners are not told.
				throw;
			}
			catch (System.Exception ex) 
			{
				outputExc(ex.Message, ex.StackTrace);
				throw;
			}
			finally 
			{
				if (bw != null) 
				{
					bw.Close();
				}
			}
			return fileCreated;
		}

		/// <summary>
		/// Notifies all listeners that the file has changed and updates the ini file on disk.
		/// </summary>
		public void flush() 
		{
			// Forces a write and a change event even if nothing changed; the event's line is null.
			this.setDirty(true);
			initINIEventArgs(null, false);
			updateFile();
		}

		/// <summary>
		/// Empties the in memory copy of the INI file.
		/// </summary>
		private void clearCache() 
		{
			_oINIContents = null;
		}
		
		/// <summary>
		/// Initializes the in-memory cache, reading it from the disk if necessary.
		/// </summary>
		private void initCache() 
		{
			if (_oINIContents == null) 
			{
				readINIFile();
			}
		}

		/// <summary>
		/// Resets the cache.
		/// </summary>
		private void resetCache() 
		{
			if (!CacheFile) 
			{
				clearCache();
			}
		}

		/// <summary>
		/// Checks to see if an update is necessary and notifies listeners when appropriate
		/// </summary>
		private void updateFile() 
		{
			bool dirty = isDirty();
			if (dirty) 
			{
				this.writeINIFile();
			}
			// When caching is off, memory is cleared after every update, so the next call reads
			// the file again.
			this.resetCache();
			if (dirty) 
			{
				// Not reached when the write failed, since the failure is thrown to the caller.
				fireINIFileUpdated(this._oINIEventArgs);
			}
		}

		/// <summary>
		///  Returns true if the in-memory cache has been updated since the last
		///  time the file was actually written to disk.
		/// </summary>
		public bool isDirty() 
		{
			return _bIsDirty;
		}

		/// <summary>
		/// Sets the dirty flag to mean that the cache is more up-to-date
		/// than the file on disk.
		/// </summary>
		/// <param name="dirty">true if the cache is more up-to-date than the file on disk.</param>
		private void setDirty(bool dirty) 
		{
			this._bIsDirty = dirty;
		}

		/// <summary>
		/// Returns an array of keys for the supplied section
		/// </summary>
		/// <param name="section">to find keys for</param>
		/// <returns>array of keys for this section; empty array if section cannot be found</returns>
		public string[] getKeys(string section) 
		{
			string[] keys = null;
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			if (iniSection != null) 
			{
				keys = iniSection.getKeys();
			}
			if (keys == null) 
			{
				keys = new string[0];
			}
			return keys;
		}

		/// <summary>
		/// Gets all the ini file section names.
		/// </summary>
		/// <returns>A string array containing all the section names in the ini file.</returns>
		public string[] getSectionNames() 
		{
			initCache();
			INILine[] sections = _oINIContents.getAllSections();
			string[] sectionNames = new string[sections.Length];
			for (int i = 0; i < sections.Length; i++) 
			{
				sectionNames[i] = ((INISection)sections[i]).SectionName;
			}
			return sectionNames;
		}

		/// <summary>
		/// Returns an array of values for the supplied section
		/// </summary>
		/// <param name="section">to find values for</param>
		/// <returns>array of values for this section; empty array if section cannot be found</returns>
		public string[] getValues(string section) 
		{
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			string[] values = null;
			if (iniSection != null) 
			{
				INILine[] keys = iniSection.getINIKeys();
				values = new String[keys.Length];
				for (int i = 0;i < keys.Length; i++) 
				{
					values[i] = ((INIKey)keys[i]).GetValue;
				}
			}
			else 
			{
				values = new String[0];
			}
			return values;
		}

		/// <summary>
		///  Returns the value represented by the supplied key from the supplied section.
		///  If the supplied section cannot be found, it is created.  If the key does not
		///  exist, the defaultValue is returned, and the section is updated with a new key.
		/// </summary>
		/// <param name="section">to lookup</param>
		/// <param name="key">to lookup</param>
		/// <param name="defaultValue">
		///  The value to return and add as a new key if the supplied key cannot
		///  be found in the supplied section.
		/// </param>
		/// <returns>the key's value or the defaultValue if the key cannot be found.</returns>
		public string getValue(string section, string key, string defaultValue) 
		{
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			string value;
			if (iniSection == null) 
			{
				// Asking for a value from a missing section creates that section and saves it,
				// even if there is no default value.
				iniSection = _oINIContents.addSection(section);
				this.setDirty(true);
			}
			// Marks dirty before the lookup, because getValue stores the default only when the key
			// is missing; with an empty default the file is still rewritten although nothing was
			// added.
			if (iniSection.getINIKey(key) == null) 
			{
				this.setDirty(true);
			}
			value = iniSection.getValue(key, defaultValue);
			if (isDirty()) 
			{
				INIKey foundKey = iniSection.getINIKey(key);
				this.initINIEventArgs(foundKey, false);
				this.updateFile();
			}
			return value;
		}

		/// <summary>
		/// Returns the string representation of an entire section (all keys and values).
		/// An empty array is returned if the supplied section does not exist.
		/// </summary>
		/// <param name="section">the section to return values for</param>
		/// <returns>String representation of an entire section, or empty array of the section does not exist.</returns>
		public string[] getSection(string section) 
		{
			string[] values = null;
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			if (iniSection == null) 
			{
				values = new String[0];
			}
			else 
			{
				INILine[] keys = iniSection.getINIKeys();
				values = new String[keys.Length];
				for (int i = 0;i < keys.Length; i++) 
				{
					values[i] = keys[i].LineValue.Trim();
				}
			}
			return values;
		}
		
		/// <summary>
		/// Sets the value for the supplied key and section name.   If the key or
		/// section does not exist, they are created.  Otherwise, the supplied key's
		/// value (keyValue) is updated.
		/// </summary>
		/// <param name="section">to lookup</param>
		/// <param name="key">to lookup</param>
		/// <param name="keyValue"> new value for the supplied key</param>
		public void setValue(string section, string key, string keyValue) 
		{
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			if (iniSection == null) 
			{
				// A missing section is created holding just this one key.
				iniSection = _oINIContents.addSection(section, new String[]{key + " = " + keyValue});
			}
			else 
			{
				iniSection.setValue(key, keyValue);
			}
			this.setDirty(true);
			initINIEventArgs(iniSection.getINIKey(key), false);
			updateFile();
		}

		/// <summary>
		/// Sets an entire settings section.  If an entire section exists and the replace flag it set to true,
		/// than the entire section is replaced by the supplied one.  If the section exists and the replace
		/// flag is set to false, then we need to keep of the old key/value pairs and update and new
		/// key/value pairs we find.
		/// 
		/// If the section does not exist, it is added.
		/// </summary>
		///
		/// <param name="section">
		///  to create or update
		/// </param>
		/// 
		/// <param name="lines">
		///  to use to create the section.
		/// </param>
		/// 
		///<param name="replace">if true, the section will be replaced; otherwise, the keys are updated.</param>
		public void setSection (string section, string[] lines, bool replace) 
		{
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			if (iniSection == null) 
			{
				iniSection = _oINIContents.addSection(section, lines);
			}
			else 
			{
				iniSection.setValue(lines, replace);
			}
			this.setDirty(true);
			initINIEventArgs(iniSection, false);
			this.updateFile();
		}
		
		/// <summary>
		/// Deletes the supplied key from the supplied section.
		/// </summary>
		/// <param name="section">to lookup</param>
		/// <param name="key">to delete</param>
		/// <returns>true if the section exists; false if the section does not exist.</returns>
		public bool deleteKey (string section, string key) 
		{
			initCache();
			INISection iniSection = _oINIContents.getINISection(section);
			INIKey keyDeleted = null;
			if (iniSection != null) 
			{
				keyDeleted = iniSection.removeKey(key);
				// Marked dirty even when the key was not found, so the file is rewritten and an
				// event with a null line is sent.
				this.setDirty(true);
			}
			else 
			{
				return false;
			}
			if (isDirty()) 
			{
				this.initINIEventArgs(keyDeleted, true);
				this.updateFile();
			}
			return true;
		}

		/// <summary>
		/// Deletes the supplied section and it's contents from the INI file.
		/// </summary>
		/// <param name="section">to delete</param>
		/// <returns>true if the section is deleted, false if the section does not exist.</returns>
		public bool deleteSection (string section) 
		{
			bool deleted = false;
			initCache();
			INISection iniSection = _oINIContents.removeSection(section);
			if (iniSection != null) 
			{
				this.setDirty(true);
				deleted = true;
			}
			if (isDirty()) 
			{
				this.initINIEventArgs(iniSection, true);
				this.updateFile();
			}
			return deleted;
		}

		/// <summary>
		/// Returns all the top-level lines in the INI file, including sections, comment lines and blank lines.
		/// </summary>
		/// <returns>all the top-level lines found in this INI file.</returns>
		public INILine[] getINIContents () 
		{
			initCache();
			IEnumerator iter = _oINIContents.getINIContents();
			INILine[] lines = new INILine[_oINIContents.getCount()];
			int i = 0;
			for (; iter.MoveNext(); i++) 
			{
				lines[i] = (INILine)iter.Current;
			}
			return lines;
		}

		/// <summary>
		/// Returns a single section (INISection) from the ini file.
		/// </summary>
		/// <param name="section">the name of the section to return.</param>
		/// <returns>null if section cannot be found, INISection object if the section is found.</returns>
		public INISection getINISection (string section) 
		{
			initCache();
			if (_oINIContents != null) 
			{
				return _oINIContents.getINISection(section);
			}
			return null;
		}

		/// <summary>
		/// Returns all the sections found in the INI file.
		/// </summary>
		/// <returns>an array of all the INISection objects in this INI file.</returns>
		public INISection[] getINISections () 
		{
			INISection[] secs = null;
			initCache();
			if (_oINIContents != null) 
			{
				INILine[] sections = _oINIContents.getAllSections();
				secs = new INISection[sections.Length];
				for (int i = 0; i < sections.Length; i++) 
				{
					secs[i] = (INISection)sections[i];
				}
			}
			else 
			{
				secs = new INISection[0];
			}
			return secs;
		}

		/// <summary>
		/// Hook for reporting exceptions; produces no output.
		/// </summary>
		/// <param name="mesg">error</param>
		/// <param name="trace">stack trace</param>
		protected internal static void outputExc(string mesg, string trace) 
		{
		}
	}
}
