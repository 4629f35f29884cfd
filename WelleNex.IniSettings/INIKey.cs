using System;

namespace WelleNex.IniSettings
{
	/// <summary>
	/// Represents an ini key/value pair in an INI based file.
	/// </summary>
	public class INIKey : INILine 
	{
		private string _sKey = "";
		private string _sValue = "";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="lineData">the line holding the key/value pair</param>
		protected internal INIKey(string lineData) : base(lineData, LINE_TYPE_KEY_VALUE) 
		{
			// Splits on the first '='; with "a = b = c" the key is "a" and the value is "b = c".
			string[] vals = LineValue.Split(new char[] { '=' }, 2);
			if (vals.Length == 1) 
			{
				// value Specified without key
				this.setValue(vals[0]);
			}
			else if (vals.Length > 1) 
			{
				// Key and value given.
				this.setKey(vals[0]);
				this.setValue(vals[1]);
			}
		}

		/// <summary>
		/// Returns the key name of a key/keyValue pair.
		/// </summary>
		public string GetKey 
		{
			get 
			{
				// With no key set, the value stands in as the key.
				if ((_sKey != null)&&(!_sKey.Equals("")))
					return _sKey;
				else
					return GetValue;
			}
		}

		/// <summary>
		/// Sets the key.
		/// </summary>
		/// <param name="key">to set</param>
		protected internal void setKey(string key) 
		{
			this._sKey = key.Trim();
			this.refreshBaseValue();
		}
		
		/// <summary>
		/// Returns the value of a key/keyValue pair.
		/// </summary>
		public string GetValue => _sValue;

        /// <summary>
        /// Sets the key value of the key.
        /// </summary>
        /// <param name="keyValue">to set</param>
        protected internal void setValue(string keyValue) 
		{
			this._sValue = keyValue.Trim();
			this.refreshBaseValue();
		}

		/// <summary>
		/// Makes sure that the base line value is up-to-date
		/// </summary>
		private void refreshBaseValue() 
		{
			// Rebuilds the stored line as "key = value"; when the key equals the value (no '=' was
			// given) only the value is kept.
			if ((GetKey != "")&&(GetKey != GetValue)) 
			{
				base.LineValue = GetKey + " = " + GetValue;
			}
			else if (!INILine.qualifyCommentLine(GetValue).Equals(base.GetLineComment)) 
			{
				base.LineValue = GetValue;
			}
		}

		/// <summary>
		/// Returns a key/StringPair from a key, keyValue, and a lineComment.
		/// The lineValue can be an empty String.
		/// </summary>
		/// <param name="key">for the pair</param>
		/// <param name="keyValue">value of the key</param>
		/// <param name="lineComment">value of the comment</param>
		/// <returns>a key string, suitable for inserting into a file</returns>
		public static string createKeyValuePair(string key, string keyValue, string lineComment) 
		{
			// Gives "key = value", followed by two tabs and the comment when one is supplied.
			string keyString = key + " = " + keyValue;
			if ((lineComment != null)&&(!lineComment.Equals(""))) 
			{
				keyString = keyString + "\t\t" + INILine.qualifyCommentLine(lineComment);
			}
			return keyString;
		}
		
        /// <summary>
        ///  Returns true if the key/value pair for this key equals the 
        ///  supplied keyValue.
        /// </summary>
        /// <param name="key">of the key/value pair</param>
        /// <param name="keyValue">value of the key</param>
        /// <returns>true if equal</returns>
        public bool equals(string key, string keyValue) 
		{
			return equals(createKeyValuePair(key, keyValue, ""));
		}

		/// <summary>
		/// Returns true if the supplied line value equals the line value of this line.
		/// </summary>
		/// <param name="lineValue">a line value containing "key = value"</param>
		/// <returns>true if the supplied line value equals the value of this line.</returns>
		public override bool equals(string lineValue) 
		{
			INIKey key = new INIKey(lineValue);
			return 	this.equals(key);
		}

		/// <summary>
		/// Returns true if the key and value of this object equals the supplied ini line object.
		/// </summary>
		/// <param name="iniLine">to be tested</param>
		/// <returns>true if equal to this object</returns>
		public override bool equals(INILine iniLine) 
		{
			if (iniLine is INIKey) 
			{
				INIKey line = (INIKey)iniLine;
				// Both key and value must match exactly; CaseSensitive is not applied here.
				if (GetKey.Equals(line.GetKey)) 
				{
					if (GetValue.Equals(line.GetValue)) 
					{
						return true;
					}
				}
				return false;
			}
			return false;
		}
	}
}
