using System;

namespace WelleNex.IniSettings
{
	/// <summary>
	/// Class used by file listeners to be notified when the INI file has changed.
	/// </summary>
	public class INIFileEventArgs : System.EventArgs 
	{
		/// <summary>
		/// Null when the event comes from flush, or when the key to delete was not found.
		/// </summary>
		private INILine _iniLine = null;
		private bool _deleted = false;

		/// <summary>
		/// Empty Constructor
		/// </summary>
		protected internal INIFileEventArgs() 
		{
		}
		
		/// <summary>
		/// Sets the INI Line this event references.
		/// </summary>
		/// <param name="iniLine">modified, null if not modified</param>
		protected internal void setINILine(INILine iniLine) 
		{
			_iniLine = iniLine;
		}

		/// <summary>
		/// Sets the INILine this event references and a boolean indicating
		/// if the line was deleted from the INI file (true) or updated (false).
		/// </summary>
		/// <param name="iniLine">the section, key, etc. that was changed.</param>
		/// <param name="deleted">true if the section or key was deleted, false if not.</param>
		protected internal void setINILine(INILine iniLine, bool deleted) 
		{
			setINILine(iniLine);
			setIsDeleted(deleted);
		}

		/// <summary>
		/// Sets whether the supplied line has been deleted or not.
		/// </summary>
		/// <param name="deleted">if the line has been deleted</param>
		protected internal void setIsDeleted(bool deleted) 
		{
			_deleted = deleted;
		}

		/// <summary>
		/// Returns the ini line
		/// </summary>
		public INILine GetINILine => _iniLine;

		/// <summary>
		/// Returns if the line has been deleted or not
		/// </summary>
		public bool IsDeleted => _deleted;
	}
}
