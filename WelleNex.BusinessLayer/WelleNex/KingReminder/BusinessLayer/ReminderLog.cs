namespace WelleNex.KingReminder.BusinessLayer
{
    /// <summary>
    /// Ein Eintrag im Mahnprotokoll; die Daten liefert ICreditData.
    /// </summary>
    public class ReminderLog
    {
    }
}
