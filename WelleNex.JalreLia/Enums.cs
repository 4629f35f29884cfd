namespace WelleNex.JalreLia
{
	/// <summary>
	/// Zustand der laufenden Aufgabe (Generic.CurrentProgressState)
	/// </summary>
	public enum TaskState
	{
		InProgress,
		FinishedWithSuccess,
		FinishedWithError
	}

	/// <summary>
	/// Aufgaben, die der Fortschrittsbereich anzeigt
	/// </summary>
	internal enum ApplicationTask
	{
		Backup,
		Optimize,
		Recovery
	}
}
