// Stand-in for ComponentOwl.BetterListView.BetterListViewColumnHeader: a Windows Forms ListView
// column header, whose caption is Text.
using System.Windows.Forms;

namespace ComponentOwl.BetterListView
{
    public class BetterListViewColumnHeader : ColumnHeader
    {
    }
}
