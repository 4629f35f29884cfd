namespace WelleNex.KingReminder.BusinessLayer
{
    /// <summary>
    /// Eine offene Forderung (Rechnung) im Mahnwesen; die Daten liefert ICreditData.
    /// </summary>
    public class Credit
    {
    }
}
