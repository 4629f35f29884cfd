// Stand-in for the layout designer of the report engine ListLabel17: a window that lists the
// declared variables and fields (name, kind, type, current value). "Speichern" closes it with OK;
// the caller then writes the names into the project file.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace combit.ListLabel17
{
    /// <summary>
    /// Lists variables, fields and chart fields in one details view (name, kind, type, value);
    /// Speichern closes with OK, Abbrechen with Cancel, also by Enter and Escape.
    /// </summary>
    internal class DesignerForm : Form
    {
        internal DesignerForm(string title, string projectFile, ElementCollection variables, ElementCollection fields, ElementCollection chartFields)
        {
            Text = title + " - " + Path.GetFileName(projectFile);
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;

            ListView list = new ListView();
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("Name", 250);
            list.Columns.Add("Art", 100);
            list.Columns.Add("Typ", 80);
            list.Columns.Add("Wert", 220);
            AddItems(list, variables, "Variable");
            AddItems(list, fields, "Feld");
            AddItems(list, chartFields, "Diagrammfeld");

            Button save = new Button();
            save.Text = "Speichern";
            save.DialogResult = DialogResult.OK;
            save.Dock = DockStyle.Right;
            Button cancel = new Button();
            cancel.Text = "Abbrechen";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Right;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 30;
            buttons.Controls.Add(save);
            buttons.Controls.Add(cancel);

            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = save;
            CancelButton = cancel;
        }

        private static void AddItems(ListView list, ElementCollection elements, string kind)
        {
            foreach (Element element in elements.Items)
                list.Items.Add(new ListViewItem(new[] { element.Name, kind, element.Type.ToString(), element.Value }));
        }
    }
}
