using System;

namespace WelleNex.IniSettings
{
	/// <summary>
	///  This object represents a single line in a standard ini file.
	/// </summary>
	public class INILine 
	{
		/// <summary>
		/// CommentChar and CaseSensitive are static, so changing either affects every INILine,
		/// section, key and INIFile in the process, including text already loaded.
		/// </summary>
		private static char _cComment = '#';
		private static bool _bCaseSensitive = true;

		private INILine _oLineParent = null;
		
		/// <summary>
		/// Line type: BLANK
		/// </summary>
		public const int LINE_TYPE_BLANK = 0;
		
		/// <summary>
		/// Line type: COMMENT
		/// </summary>
		public const int LINE_TYPE_COMMENT = 1;
		
		/// <summary>
		/// Line type: SECTION
		/// </summary>
		public const int LINE_TYPE_SECTION = 2;
		
		/// <summary>
		/// Line type: KEY
		/// </summary>
		public const int LINE_TYPE_KEY_VALUE = 3;
		
		private int _nType = LINE_TYPE_BLANK;
		private string _sValue = "";
		private string _sComment = "";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="line">The line</param>
		/// <param name="lineType">Type of line</param>
		protected internal INILine(string line, int  lineType)
		{
			_nType = lineType;
			// trim values
			if (GetLineType == LINE_TYPE_BLANK)
			{
				// do nothing
			}
			else if (GetLineType == LINE_TYPE_COMMENT)
			{
				// A comment line keeps its leading comment char, so the text stored here already
				// looks like "# note".
				_sComment = line.Trim();
			}
			else
			{
				// The first CommentChar splits the line: the text before it is the value and
				// everything after it is the comment.
				string[] vals = line.Split(new char[] { CommentChar }, 2);
				LineValue = vals[0].Trim();
				if (vals.Length > 1)
				{
					_sComment = vals[1];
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
				return _bCaseSensitive;
			}
			set 
			{
				_bCaseSensitive = value;
			}
		}

		/// <summary>
		///  Returns the parent line of this line.  The parent line could be any INILine
		///  object, including a section.
		/// </summary>
		public virtual INILine ParentLine 
		{
			get 
			{
				return _oLineParent;
			}
			set 
			{
				_oLineParent = value;
			}

		}
		
		/// <summary>
		///  Returns the type of this line.
		/// </summary>
		public virtual int GetLineType => _nType;

		/// <summary>
		///  Sets/Gets the line value.
		/// </summary>
		public virtual string LineValue 
		{
			get 
			{
				return _sValue;
			}
			set 
			{
				// Assigning null throws here, because Trim is called on the value.
				_sValue = value.Trim();
			}
		}

		/// <summary>
		///  Returns the line comment for this line (if one exists).  Empty
		///  string is returned if a comment does not exist.
		/// </summary>
		public virtual string GetLineComment 
		{
			get 
			{
				// A comment of only whitespace reads back as empty; any other text is returned
				// with the comment char put in front.
				if (_sComment.Trim().Equals("")) 
				{
					return "";
				}
				else
					return qualifyCommentLine(_sComment);
			}
		}

		/// <summary>
		///  Sets the line comment for this line.
		/// </summary>
		protected internal string SetLineComment 
		{
			set 
			{
				// Empty or whitespace-only values are ignored, so this setter can add or replace a
				// comment but can never clear one.
				if (!value.Trim().Equals(""))
				{
					_sComment = qualifyCommentLine(value);
				}
			}
		}

		
		/// <summary>
		///  Returns the full text of this line (line value plus comment).
		/// </summary>
		public virtual string GetLineText 
		{
			get 
			{
				string value = LineValue;
				string comment = GetLineComment;
				if ((value.Equals(""))&&(comment.Equals(""))) 
				{
					return "";
				}
				else if (comment.Equals("")) 
				{
					return value;
				}
				else if (value.Equals("")) 
				{
					return comment;
				}
				else 
				{
					// Two tabs separate the value from its inline comment, e.g. "port = 80" and "#
					// web" are written as "port = 80\t\t# web".
					return value + "\t\t" + comment;
				}
			}
		}

		/// <summary>
		///  Sets/Gets the comment char that identifies the beginning of a comment line or
		///  inline comment.   The default value is '#'.
		/// </summary>
		public static char CommentChar 
		{
			get 
			{
				return _cComment;
			}
			set 
			{
				_cComment = value;
			}
		}

		/// <summary>
		///  Returns the type of line from the line String.
		/// </summary>
		/// <param name="line">The line</param>
		/// <returns>one of the defined LINE_TYPE_XXXXXX values</returns>
		protected internal int getTypeOfLine(string line)
		{
			string test = line.Trim();
			// The comment test comes first, so a line such as "# [x]" is read as a comment and not
			// as a section.
			if (test.StartsWith(System.Convert.ToString(CommentChar))) 
			{
				return LINE_TYPE_COMMENT;
			}
			else if (test.StartsWith("[")) 
			{
				return LINE_TYPE_SECTION;
			}
			else if (test.Equals(""))
			{
				return LINE_TYPE_BLANK;
			}
			else
				return LINE_TYPE_KEY_VALUE;
		}

		/// <summary>
		///  Returns the full comment line, based upon the form of the supplied
		///  comment, prepended with a <code>CommentChar</code> value.
		/// </summary>
		/// <param name="lineComment">to qualify</param>
		/// <returns>The full comment string, based on a <code>CommentChar</code> value+comment</returns>
		public static string qualifyCommentLine(string lineComment) 
		{
			string comment = System.Convert.ToString(CommentChar);
			lineComment = lineComment.Trim();
			if (!lineComment.StartsWith(comment)) 
			{
				// A comment char is only added when it is missing, so qualifying a comment twice
				// leaves it unchanged: "note" and "#note" both become "#note".
				lineComment = comment + lineComment;
			}
			return lineComment;
		}

		/// <summary>
		///	  Returns the supplied comment line less the prepended
		///  <code>INILine.CommentChar</code> value.
		/// </summary>
		/// <param name="lineComment"> to unqualify</param>
		/// <returns>The comment without the leading <code>CommentChar</code> char</returns>
		public static string unqualifyCommentLine(string lineComment) 
		{
			string comment = System.Convert.ToString(CommentChar);
			lineComment = lineComment.Trim();
			if (lineComment.StartsWith(comment)) 
			{
				// Only one leading comment char is removed: "##x" becomes "#x".
				lineComment = lineComment.Substring(1);
			}
			return lineComment;
		}

		/// <summary>
		///  Returns true if supplied ini line equals this line.
		/// </summary>
		/// <param name="lineValue">to test</param>
		/// <returns>true if ini line equals this line.</returns>
		public virtual bool equals(string lineValue) 
		{
			// The string is parsed with this line's type, so for a comment line the value stays
			// empty and any two comment lines compare as equal.
			INILine line = new INILine(lineValue, this.GetLineType);
			return 	this.equals(line);
		}
		
		/// <summary>
		/// Returns true if supplied ini line has the same line value as this one.
		/// </summary>
		/// <param name="iniLine">to be checked for equality</param>
		/// <returns>true if the value of the 2 lines are equal</returns>
		public virtual bool equals(INILine iniLine) 
		{
			// Only the values are compared; inline comments and line types are ignored.
			if (this.LineValue.Equals(iniLine.LineValue)) 
			{
				return true;
			}
			return false;
		}

		/// <summary>
		///  Returns true if supplied comment line equals this comment line.
		/// </summary>
		/// <param name="cmnt">to test</param>
		/// <returns>true if comment line equals this comment line.</returns>
		public virtual bool commentEquals(string cmnt) 
		{
			string comment = System.Convert.ToString(CommentChar);
			cmnt = cmnt.Trim();
			if (!cmnt.StartsWith(comment)) 
			{
				// The comment char is added before parsing, so "x" and "#x" match the same comment
				// line.
				cmnt = comment + cmnt;
			}
			INILine line = new INILine(cmnt, LINE_TYPE_COMMENT);
			return this.commentEquals(line);
		}
		
		/// <summary>
		///	  Returns true if supplied comment line has the same comment value as this one.
		/// </summary>
		/// <param name="iniLine">to be checked for equality</param>
		/// <returns>true if the comment values of the 2 lines are equal</returns>
		public virtual bool commentEquals(INILine iniLine) 
		{
			if (iniLine == null) 
			{
				return false;
			}
			// test comment, first
			if (this.GetLineComment.Equals(iniLine.GetLineComment)) 
			{
				return true;
			}
			return false;
		}
	}
}
