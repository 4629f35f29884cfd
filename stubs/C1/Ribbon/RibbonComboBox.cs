// Stand-in for C1.Win.C1Ribbon.RibbonComboBox: a Windows Forms ComboBox listing the item texts,
// with the combo's text part as TextBox (read-only: the user can only choose from the list, while
// text set from code shows even when no item has it).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonComboBox : RibbonItem
    {
        private readonly ComboBox _view = new ComboBox();

        public RibbonComboBox()
        {
            _view.DropDownStyle = ComboBoxStyle.DropDown;
            _view.Size = new Size(100, SmallHeight);
            Items = new RibbonItemCollection();
            Items.Inserted = (index, item) => _view.Items.Insert(index, item);
            Items.Removed = (index, item) => _view.Items.RemoveAt(index);
            TextBox = new RibbonComboTextBox(this);
            _view.SelectedIndexChanged += (sender, e) => SelectedIndexChanged?.Invoke(this, e);
            _view.TextChanged += (sender, e) => TextChanged?.Invoke(this, e);
            _view.Enter += (sender, e) => GotFocus?.Invoke(this, e);
            _view.KeyPress += (sender, e) =>
            {
                KeyPress?.Invoke(this, e);
                // Typed characters, Backspace and Ctrl+V/X change no read-only text.
                if (TextBox.ReadOnly) e.Handled = true;
            };
            _view.KeyDown += (sender, e) =>
            {
                if (TextBox.ReadOnly && e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            };
        }

        internal override Control View => _view;

        public RibbonItemCollection Items { get; }

        public RibbonComboTextBox TextBox { get; }

        public int MaxDropDownItems
        {
            get { return _view.MaxDropDownItems; }
            set { _view.MaxDropDownItems = value; }
        }

        /// <summary>Setting the text selects the item with exactly that text (none if no item has it).</summary>
        public override string Text
        {
            get { return _view.Text; }
            set
            {
                value = value ?? "";
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Text == value)
                    {
                        index = i;
                        break;
                    }
                }
                _view.SelectedIndex = index;
                _view.Text = value;
                Measure();
                Changed?.Invoke();
            }
        }

        /// <summary>Grows (never shrinks) to show the whole text.</summary>
        internal override void Measure()
        {
            _view.Width = Math.Max(_view.Width, TextWidth(_view.Text, _view.Font) + 30);
        }

        public int SelectedIndex => _view.SelectedIndex;

        public RibbonItem SelectedItem => _view.SelectedIndex >= 0 ? Items[_view.SelectedIndex] : null;

        public event EventHandler SelectedIndexChanged;

        public event EventHandler TextChanged;

        public event EventHandler GotFocus;

        public event KeyPressEventHandler KeyPress;
    }

    /// <summary>The text part of a RibbonComboBox.</summary>
    public class RibbonComboTextBox
    {
        private readonly RibbonComboBox _owner;

        internal RibbonComboTextBox(RibbonComboBox owner)
        {
            _owner = owner;
        }

        /// <summary>The combo keeps its editable text part (a list-only combo shows no text that no
        /// item has); typing into it is refused.</summary>
        public bool ReadOnly { get; set; }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}
