using System;
using System.Collections;

namespace WelleNex.IniSettings
{
	/// <summary>
	/// Represents an section on an ini file.
	/// </summary>
	public class INISection : INILine 
	{
		/// <summary>
		/// Holds keys, comments and blank lines in file order; each entry's ParentLine is set to
		/// this section by addLine.
		/// </summary>
		private ArrayList _aryLines = new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sectionName">name of the section</param>
		protected internal INISection(string sectionName) : base(qualifySectionName(sectionName), LINE_TYPE_SECTION) 
		{
		}

		/// <summary>
		/// Adds the supplied key/keyValue to this object.  The key/KeyValue is
		/// wrapped with a INIKey object and added to the section.
		/// </summary>
		/// <param name="key">to add</param>
		/// <param name="keyValue">of the key</param>
		protected internal void addKey(string key, string keyValue)
		{
			// Stored as "key = value"; a key containing '=' or a key or value containing the
			// comment char will not read back the same.
			INIKey keyString = new INIKey(key + " = " + keyValue);
			this.addLine(keyString);
		}

		/// <summary>
		/// Adds an INILine comment line object to this object.
		/// </summary>
		/// <param name="iniLine">to be added</param>
		protected internal void addLine(INILine iniLine) 
		{
			// Ownership moves to this section; a line added to two sections points only at the
			// last one as its parent.
			iniLine.ParentLine = this;
			this._aryLines.Add(iniLine);
		}
		
		/// <summary>
		/// Adds a comment line.  The supplied comment line just wraps the supplied
		/// line String with the comment char.
		/// </summary>
		/// <param name="line">to be added</param>
		protected internal void addCommentLine(string line) 
		{
			line = line.Trim();
			line = INILine.qualifyCommentLine(line);
			INILine comment = new INILine(line, INILine.LINE_TYPE_COMMENT);
			this.addLine(comment);
		}
		
		/// <summary>
		/// Adds a blank line to this object.
		/// </summary>
		protected internal void addBlankLine() 
		{
			INILine blankLine = new INILine("", INILine.LINE_TYPE_BLANK);
			this.addLine(blankLine);
		}
		
		
		/// <summary>
		/// Removes and returns an INIKey object, identified by the supplied key.
		/// The remove ignores case if the CaseSensitive flag is set to false.
		/// </summary>
		/// <param name="key">to identify the INIKey object</param>
		/// <returns>null if the supplied key does not exist in this object</returns>
		protected internal INIKey removeKey(string key) 
		{
			INIKey iniKey = this.getINIKey(key);
			if (iniKey != null) 
			{
				// Only the first key with a matching name is removed; later duplicates remain.
				this._aryLines.Remove(iniKey);
			}
			return iniKey;
		}

		/// <summary>
		/// Returns an array of key Strings for this object.
		/// </summary>
		/// <returns>array of Strings representing keys for this object.</returns>
		public string[] getKeys() 
		{
			INILine[] keys = getINIKeys();
			string[] keysArray = new string[keys.Length];
			for (int i = 0; i < keys.Length; i++) 
			{
				INIKey key = (INIKey)keys[i];
				keysArray[i] = key.GetKey;
			}
			return keysArray;
		}

		/// <summary>
		/// Returns an array of INILine objects that only contain key/value pairs
		/// from this object.
		/// </summary>
		/// <returns>key/value pairs, or empty array if no key/value pairs exist.</returns>
		public INILine[] getINIKeys() 
		{
			ArrayList keys = new ArrayList();
			
			IEnumerator iter = this._aryLines.GetEnumerator();
			for (; iter.MoveNext(); ) 
			{
				INILine line = (INILine)iter.Current;
				if (line.GetLineType == INILine.LINE_TYPE_KEY_VALUE) 
				{
					keys.Add(line);
				}
			}
			return INIContents.toArray(keys, false);
		}

		/// <summary>
		/// Returns an array of INILine objects that form the contents of this
		/// object.
		/// </summary>
		/// <returns>the contents of this section</returns>
		public INILine[] getINILines() 
		{
			// Returns a copy, so changing the array does not change the section.
			INILine[] iniLines = new INILine[this._aryLines.Count];
			IEnumerator iter = this._aryLines.GetEnumerator();
			int i = 0;
			for (; iter.MoveNext(); i++) 
			{
				iniLines[i] = (INILine)iter.Current;
			}
			return iniLines;
		}

		/// <summary>
		/// Returns an array of key value Strings for this object.
		/// </summary>
		/// <returns>array of Strings representing key values for this object.</returns>
		public string[] getKeyValues() 
		{
			ArrayList keys = new ArrayList();
			IEnumerator iter = this._aryLines.GetEnumerator();
			for (; iter.MoveNext(); ) 
			{
				INILine line = (INILine)iter.Current;
				if (line.GetLineType == INILine.LINE_TYPE_KEY_VALUE) 
				{
					keys.Add(line);
				}
			}
			string[] keysArray = new string[keys.Count];
			iter = keys.GetEnumerator();
			for (int i = 0; iter.MoveNext(); i++) 
			{
				INIKey key = (INIKey)iter.Current;
				keysArray[i] = key.GetValue;
			}
			return keysArray;
		}

		/// <summary>
		/// Returns an INIKey object, identified by the supplied key string.
		/// The search for the supplied key ignores case if the CaseSensitive
		/// flag is false.
		/// </summary>
		/// <param name="key">to use to find the INIKey</param>
		/// <returns>null if the supplied key does not exist in this section</returns>
		public INIKey getINIKey(string key) 
		{
			IEnumerator iter = this._aryLines.GetEnumerator();
			if (!CaseSensitive) 
			{   // key is case insensitive.
				key = key.ToUpper();
			}
			for (; iter.MoveNext(); ) 
			{
				INILine line = (INILine)iter.Current;
				if (line.GetLineType == INILine.LINE_TYPE_KEY_VALUE) 
				{
					INIKey keyStr = (INIKey)line;
					if (CaseSensitive) 
					{
						// Keys without an '=' are matched by their whole text, because GetKey
						// falls back to the value.
						if (keyStr.GetKey.Equals(key)) 
						{
							return keyStr;
						}
					}
					else 
					{
						if (keyStr.GetKey.ToUpper().Equals(key)) 
						{
							return keyStr;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the full section name: [XXXXX] from file.
		/// </summary>
		public string GetQualifiedSectionName => qualifySectionName(this.LineValue);

		/// <summary>
		///  Qualifies the supplied section name to ensure that is is
		///  fully qualified.  If either the opening or closing "[]"
		///  is not supplied, it is added to the new section name.
		/// </summary>
		/// <param name="name">for the section</param>
		/// <returns>fully qualifieid string</returns>
		public static string qualifySectionName(string name) 
		{
			name = name.Trim();
			if (!name.StartsWith("[")) 
			{
				name = "[" + name;
			}
			if (!name.EndsWith("]")) 
			{
				name = name + "]";
			}
			return name;
		}

		/// <summary>
		/// Returns the supplied name less any leading or trailing "[]" chars.
		/// </summary>
		/// <param name="name"> of the section</param>
		/// <returns>unqualified section name.</returns>
		public static string unqualifySectionName(string name) 
		{
			name = name.Trim();
			if (name.StartsWith("[")) 
			{
				name = name.Substring(1);
			}
			if (name.EndsWith("]")) 
			{
				name = name.Substring(0, name.Length-1);
			}
			return name;
		}

		/// <summary>
		/// Sets/Gets the section name
		/// </summary>
		protected internal string SectionName 
		{
			get 
			{
				string name = this.LineValue;
				return unqualifySectionName(name);
			}
			set 
			{
				value = qualifySectionName(value);
				this.LineValue = value;
			}
		}
		
		/// <summary>
		/// Returns the section name.
		/// </summary>
		public string GetSectionName => SectionName;

		/// <summary>
		/// Returns the value of the key in this section.  If the key cannot be found
		/// in this section, an empty string is returned.  No defaultValue is added to this
		/// object.
		/// </summary>
		/// <param name="key">of the key/value pair to lookup</param>
		/// <returns>the value found for the key; or an empty string if no key could be found</returns>
		protected internal string getValue(string key) 
		{
			return this.getValue(key, "");
		}

		/// <summary>
		///  Returns the value of the key in this section.  If the key cannot be found
		///  in this section, the supplied defaultValue is added to this
		///  object and returned.
		/// </summary>
		/// <param name="key">of the key/value pair to lookup</param>
		/// <param name="defaultValue">if the key cannot be found</param>
		/// <returns>the value found for the key, or the defaultValue</returns>
		protected internal string getValue(string key, string defaultValue) 
		{
			INIKey keyStr = getINIKey(key);
			if (keyStr == null) 
			{
				// An empty or null default is returned without being stored, so a lookup with ""
				// never changes the section.
				if ((defaultValue != null)&&(!defaultValue.Equals(""))) 
				{
					this.addKey(key, defaultValue);
				}
				return defaultValue;
			}
			else
				return keyStr.GetValue;
		}

		/// <summary>
		/// Sets the value of the supplied key, defined by the supplied key
		/// and keyValue.  If the key does not exist, "appends" the key pair
		/// to the section; otherwise updates the key/value pair.
		/// </summary>
		/// <param name="key">to lookup</param>
		/// <param name="keyValue">new key value</param>
		protected internal void setValue(string key, string keyValue) 
		{
			INIKey keyStr = getINIKey(key);
			if (keyStr == null) 
			{
				addKey(key, keyValue);
			}
			else 
			{
				keyStr.setValue(keyValue);
			}
		}

		/// <summary>
		/// Sets the contents of this section from the supplied lines.
		/// </summary>
		/// <param name="lines">the lines to add to this section</param>
		/// <param name="replace">if true, the existing lines are discarded first</param>
		protected internal void setValue(string[] lines, bool replace) 
		{
			if (replace) 
			{
				// Replacing drops every existing line, comments and blank lines included.
				this._aryLines = null;
			}
			if (this._aryLines == null) 
			{
				this._aryLines = new ArrayList();
			}
			// New lines are only parsed when the section belongs to an INIContents; otherwise they
			// are silently ignored.
			if ((ParentLine != null)&&(ParentLine is INIContents)) 
			{
				INIContents contents = (INIContents)this.ParentLine;
				// Making this the active section sends the lines parsed next into it, and it
				// remains the active section afterwards.
				contents.ActiveSection = this;
				for (int i = 0; i < lines.Length; i++) 
				{
					// Lines are appended, so with replace false an existing key given again is
					// added twice and not updated.
					contents.appendLine(lines[i]);
				}
			}
		}

		/// <summary>
		/// Returns true if the supplied sectionName matches this objects
		/// section name.
		/// </summary>
		/// <param name="sectionName">to compare with this object</param>
		/// <returns>true if equal to this object</returns>
		public override bool equals(string sectionName) 
		{
			INISection	section = new INISection(sectionName);
			return this.equals(section);
		}
		
		/// <summary>
		/// Returns true if the supplied section line equals this section line.
		/// </summary>
		/// <param name="iniLine">INISection</param>
		/// <returns>true if equal</returns>
		public override bool equals(INILine iniLine) 
		{
			if (iniLine is INISection) 
			{
				// Names are compared without brackets and always case-sensitively, whatever
				// CaseSensitive says.
				if (SectionName.Equals(((INISection)iniLine).SectionName)) 
				{
					return true;
				}
			}
			return 	false;
		}
	}
}
