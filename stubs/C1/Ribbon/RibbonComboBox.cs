// Stand-in for C1.Win.C1Ribbon.RibbonComboBox: a Windows Forms ComboBox listing the item texts,
// with the combo's text part as TextBox (read-only: the text can only be chosen from the list).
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
            _view.KeyPress += (sender, e) => KeyPress?.Invoke(this, e);
        }

        internal override Control View => _view;

        internal ComboBox Combo => _view;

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
                if (_view.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    _view.Text = value;
                }
            }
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

        public bool ReadOnly
        {
            get { return _owner.Combo.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { _owner.Combo.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}
