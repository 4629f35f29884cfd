/*
 * Nothing is 0, so a default StatusFlag reads as Nothing.
 */
namespace WelleNex.BusinessLayer.Teamwork
{
    public enum StatusFlag
    {
        Nothing = 0,
        Done = 1,
        Closed = 2,
        Open = 3
    }

}
