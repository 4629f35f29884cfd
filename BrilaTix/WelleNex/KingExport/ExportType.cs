/*
 * Holds a read-only title and a flag saying whether a date choice applies; both are set once by
 * the constructor.
 */
namespace WelleNex.KingExport
{
    public class ExportType
    {
        string _Title = string.Empty;
        bool _WithDateChoose = false;

        public string Title { get { return _Title; } }

        public bool WithDateChoose { get { return _WithDateChoose; } }

        public ExportType(string title, bool withDateChoose)
        {
            // A null title is stored as given and replaces the empty-string default.
            _Title = title;
            _WithDateChoose = withDateChoose;
        }
    }

    
}
