namespace WelleNex.KingReminder.BusinessLayer
{
    /// <summary>
    /// Eine Mahnstufe im Mahnwesen; die Daten liefert ICreditData.
    /// </summary>
    public class Reminder
    {
    }
}
