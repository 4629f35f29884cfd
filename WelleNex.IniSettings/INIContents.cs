using System;
using System.Collections;

namespace WelleNex.IniSettings
{
	/// <summary>
	/// Represents the contents of an INI file.
	/// </summary>
	public class INIContents  : INILine 
	{
		/// <summary>
		/// Lines read after a section header go into that section until another header appears;
		/// before the first header they stay at top level.
		/// </summary>
		private INISection _oLastSection = null;
		/// <summary>
		/// Holds only top-level lines; a section's own lines are kept inside that INISection, so
		/// the file is two levels deep.
		/// </summary>
		private ArrayList _aryLines = new ArrayList();
		private static string NL = Environment.NewLine;

		/// <summary>
		/// Constructor
		/// </summary>
		protected internal INIContents() : base("", INILine.LINE_TYPE_BLANK) 
		{
		}

		/// <summary>
		///  Appends a new line, with the supplied line contents, to the end of this object.
		/// </summary>
		/// <param name="line">to add</param>
		/// <returns>new line</returns>
		protected internal INILine appendLine(String line) 
		{
			INILine newLine = null;
			
			switch (this.getTypeOfLine(line)) 
			{
				case INILine.LINE_TYPE_SECTION :
					// A new section becomes the active one, so the lines that follow are attached
					// to it.
					ActiveSection = new INISection(line);
					ActiveSection.ParentLine = this;
					appendLine(ActiveSection);
					newLine = ActiveSection;
					break;

				case INILine.LINE_TYPE_COMMENT :
					newLine = new INILine(line, INILine.LINE_TYPE_COMMENT);
					if (ActiveSection != null) 
					{
						ActiveSection.addLine(newLine);
					}
					else 
					{
						appendLine(newLine);
					}
					break;
				
				case INILine.LINE_TYPE_BLANK :
					newLine = new INILine("", INILine.LINE_TYPE_BLANK);
					if (ActiveSection != null) 
					{
						ActiveSection.addLine(newLine);
					}
					else 
					{
						appendLine(newLine);
					}
					break;

				default:
					// Any line that is not a comment, section header or blank is parsed as a
					// key/value pair.
					newLine = new INIKey(line);
					if (ActiveSection == null) 
					{
						appendLine(newLine);
					}
					else 
					{
						ActiveSection.addLine(newLine);
					}
					break;
			}
			return newLine;
		}

		/// <summary>
		/// Gets or sets the last section created.  The active section
		/// acts as the default parent of the "next" key/value pair added to
		/// the working contents.
		/// </summary>
		protected internal INISection ActiveSection 
		{
			get 
			{
				return _oLastSection;
			}
			set 
			{
				_oLastSection = value;
			}
		}

		/// <summary>
		/// Converts the supplied ArrayList to an array of INILine objects, optionally
		/// reversing the entries.
		/// </summary>
		/// <param name="iniLinesList">to be converted</param>
		/// <param name="reverseItems">if true, reverses the entries.</param>
		/// <returns>an array of INILine objects</returns>
		protected internal static INILine[] toArray(ArrayList iniLinesList, bool reverseItems) 
		{
			if (iniLinesList == null) 
			{
				return new INILine[0];
			}
			INILine[]	linesArray = new INILine[iniLinesList.Count];
			int idx;
			int incrIdx;
			IEnumerator iter = iniLinesList.GetEnumerator();
			if (reverseItems) 
			{
				// In reverse mode the array is filled from the end, so the first list entry lands
				// in the last slot.
				idx = iniLinesList.Count - 1;
				incrIdx = -1;
			}
			else 
			{
				idx = 0;
				incrIdx = 1;
			}
			for (; iter.MoveNext();
						idx = idx + incrIdx)
			{
				linesArray[idx] = (INILine)iter.Current;
			}
			return linesArray;
		}

		/// <summary>
		/// Adds the supplied INILine object to the end of this object.
		/// </summary>
		/// <param name="iniLine">to be added</param>
		protected internal void appendLine(INILine iniLine) 
		{
			this._aryLines.Add(iniLine);
		}
		
		/// <summary>
		/// Adds a new INISection section object to the contents
		///  of this object, based upon the supplied section name.
		/// </summary>
		/// <param name="sectionName">name of the section to add</param>
		/// <returns>the newly created section</returns>
		protected internal INISection addSection(string sectionName)
		{
			// The newline padding is trimmed away when the line is parsed, so the section line
			// holds only "[name]"; no blank lines are stored around it.
			INISection section = (INISection)appendLine(NL + INISection.qualifySectionName(sectionName) + NL);
			return section;
		}
		
		/// <summary>
		/// Adds a new INISection section object to the contents
		///  of this object, based upon the supplied section name.  Also 
		///  constructs and adds any supplied key/value pair Strings, which are
		///  added to the new INISection object.
		/// </summary>
		/// <param name="sectionName">name of the section to add</param>
		/// <param name="contents">key/value pairs</param>
		/// <returns>the newly created section</returns>
		protected internal INISection addSection(string sectionName, string[] contents)
		{
			INISection section = addSection(sectionName);
			for (int i = 0; i < contents.Length; i++)
			{
				// These lines go into the section just added, because addSection made it the
				// active section.
				appendLine(contents[i]);
			}
			return section;
		}

		/// <summary>
		/// Returns the supplied section.  The search for the supplied section
		/// ignores case if INILine.CaseSensitive is false.
		/// </summary>
		/// <param name="sectionName">The name of the section to find</param>
		/// <returns>the ini section or null if not found</returns>
		protected internal INISection getINISection(string sectionName) 
		{
			IEnumerator iter = this._aryLines.GetEnumerator();
			if (!CaseSensitive) 
			{   // sectionName is case insensitive.
				// The name is upper-cased once here, and each section name is upper-cased in the
				// loop, so matching ignores case.
				sectionName = sectionName.ToUpper();
			}
			for (; iter.MoveNext(); ) 
			{
				INILine line = (INILine)iter.Current;
				if (line.GetLineType == INILine.LINE_TYPE_SECTION) 
				{
					INISection section = (INISection)line;
					if (CaseSensitive) 
					{
						if (section.SectionName.Equals(sectionName)) 
						{
							// Returns the first match, so if two sections share a name, later ones
							// cannot be found by name.
							return section;
						}
					}
					else 
					{
						if (section.SectionName.ToUpper().Equals(sectionName)) 
						{
							return section;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns an iteration of all INILine objects, which form the contents
		/// of this object.
		/// </summary>
		/// <returns>the contents of the INI file</returns>
		protected internal IEnumerator getINIContents() 
		{
			return this._aryLines.GetEnumerator();
		}

		/// <summary>
		/// Returns a count of all INILine objects, which form the contents
		/// of this string table.
		/// </summary>
		/// <returns>the number of lines in the INI file</returns>
		protected internal int getCount() 
		{
			return this._aryLines.Count;
		}

		/// <summary>
		/// Returns an array of all INISection objects, which form the sections
		/// of this string table.
		/// </summary>
		/// <returns>an array of all sections</returns>
		protected internal INILine[] getAllSections() 
		{
			ArrayList sections = new ArrayList();
			IEnumerator iter = this._aryLines.GetEnumerator();
			for (; iter.MoveNext(); ) 
			{
				INILine line = (INILine)iter.Current;
				if (line.GetLineType == INILine.LINE_TYPE_SECTION) 
				{
					sections.Add(line);
				}
			}

			// Sections come back in file order.
			return toArray(sections, false);
		}

		/// <summary>
		/// Removes and returns an INISection object, identified by the supplied
		/// section name.  
		/// </summary>
		/// <param name="sectionName">the name of the section to remove</param>
		/// <returns>null if a section cannot be found for the supplied name</returns>
		protected internal INISection removeSection(string sectionName) 
		{
			INISection section = getINISection(sectionName);
			if (section != null) 
			{
				// Removing the section also drops every line stored inside it.
				this._aryLines.Remove(section);
			}
			return section;
		}
		
	}
}
