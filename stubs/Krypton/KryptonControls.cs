// Stand-in for the simple ComponentFactory.Krypton.Toolkit controls as Windows Forms subclasses:
// KryptonForm, KryptonLabel, KryptonButton, KryptonCheckBox, KryptonRadioButton, KryptonComboBox,
// KryptonDateTimePicker, KryptonTextBox, KryptonDataGridView and KryptonBorderEdge (a line).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonDataGridView : DataGridView
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new TextValues(this);
            StateCommon = new LabelStateValues(this);
        }

        public TextValues Values { get; }

        public LabelStateValues StateCommon { get; }
    }

    public class KryptonButton : Button
    {
        private ButtonStyle _buttonStyle;

        public KryptonButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }

        /// <summary>LowProfile: a flat button without border.</summary>
        public ButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set
            {
                _buttonStyle = value;
                bool flat = value == ButtonStyle.LowProfile;
                FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = flat ? 0 : 1;
            }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            BackColor = Color.Transparent;
            Values = new TextValues(this);
        }

        public TextValues Values { get; }

        /// <summary>
        /// LabelStyle is only stored in this stub, while Krypton uses it to choose how the text is
        /// drawn.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            BackColor = Color.Transparent;
            Values = new TextValues(this);
        }

        public TextValues Values { get; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            StateCommon = new ComboStateValues(this);
        }

        public ComboStateValues StateCommon { get; }

        /// <summary>
        /// Only stored here, while Krypton styles the input box by it.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
        public KryptonDateTimePicker()
        {
            StateCommon = new InputStateValues(this);
        }

        public InputStateValues StateCommon { get; }
    }

    /// <summary>
    /// Derives from TextBox in this stub, whereas Krypton's KryptonTextBox is a container control
    /// that hosts a TextBox.
    /// </summary>
    public class KryptonTextBox : TextBox
    {
    }

    /// <summary>A line: a control filled with StateCommon.Color1.</summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge()
        {
            StateCommon = new EdgeValues(this);
            BackColor = SystemColors.ControlDark;
        }

        public EdgeValues StateCommon { get; }

        /// <summary>
        /// PaletteMode is only stored here.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }
    }
}
