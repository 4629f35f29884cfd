// Stand-in for the value and state objects of ComponentFactory.Krypton.Toolkit controls
// (Values, StateCommon and their parts): each passes texts, images, fonts, alignments and
// colours on to the control that owns it and keeps the palette settings it can't show.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Values of a label, check box or radio button: the control's text.</summary>
    public class TextValues
    {
        private readonly Control _owner;

        internal TextValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    /// <summary>Values of a button: its text and image.</summary>
    public class ButtonValues : TextValues
    {
        private readonly ButtonBase _owner;

        internal ButtonValues(ButtonBase owner) : base(owner)
        {
            _owner = owner;
        }

        public Image Image
        {
            get { return _owner.Image; }
            set { _owner.Image = value; }
        }
    }

    /// <summary>Heading and image of a header of a header group.</summary>
    public class HeaderValues
    {
        private readonly Label _heading;
        private readonly PictureBox _image;

        internal HeaderValues(Label heading, PictureBox image)
        {
            _heading = heading;
            _image = image;
        }

        public string Heading
        {
            get { return _heading.Text; }
            set { _heading.Text = value; }
        }

        public Image Image
        {
            get { return _image.Image; }
            set
            {
                _image.Image = value;
                _image.Width = value == null ? 0 : value.Width + 4;
            }
        }
    }

    /// <summary>Background of a panel or group: Color1 is the control's back colour.</summary>
    public class BackValues
    {
        private readonly Control _owner;
        private Color _color1 = Color.Empty;

        internal BackValues(Control owner)
        {
            _owner = owner;
        }

        public Color Color1
        {
            get { return _color1; }
            set
            {
                _color1 = value;
                if (value.IsEmpty)
                {
                    _owner.ResetBackColor();
                }
                else
                {
                    _owner.BackColor = value;
                }
            }
        }

        public Color Color2 { get; set; } = Color.Empty;

        public PaletteColorStyle ColorStyle { get; set; }
    }

    /// <summary>Border of a group or input control; a group draws it (all sides when DrawBorders is not set).</summary>
    public class BorderValues
    {
        private readonly Action _changed;
        private Color _color1 = Color.Empty;
        private PaletteDrawBorders _drawBorders;
        private int _width = -1;

        internal BorderValues(Action changed)
        {
            _changed = changed;
        }

        public Color Color1
        {
            get { return _color1; }
            set { _color1 = value; _changed(); }
        }

        public PaletteDrawBorders DrawBorders
        {
            get { return _drawBorders; }
            set { _drawBorders = value; _changed(); }
        }

        public int Rounding { get; set; } = -1;

        public int Width
        {
            get { return _width; }
            set { _width = value; _changed(); }
        }
    }

    /// <summary>Content of an input control: its font.</summary>
    public class ContentValues
    {
        private readonly Control _owner;

        internal ContentValues(Control owner)
        {
            _owner = owner;
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }
    }

    /// <summary>Text of a label: font, alignment (TextH, TextV) and multi-line settings.</summary>
    public class ShortTextValues
    {
        private readonly Label _owner;
        private PaletteRelativeAlign _textH;
        private PaletteRelativeAlign _textV;

        internal ShortTextValues(Label owner)
        {
            _owner = owner;
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }

        public PaletteRelativeAlign TextH
        {
            get { return _textH; }
            set { _textH = value; ApplyAlign(); }
        }

        public PaletteRelativeAlign TextV
        {
            get { return _textV; }
            set { _textV = value; ApplyAlign(); }
        }

        public InheritBool MultiLine { get; set; }

        public PaletteRelativeAlign MultiLineH { get; set; }

        // ContentAlignment: left/center/right are 1/2/4, shifted by 4 bits per row (top, middle,
        // bottom). Unset means left and middle.
        private void ApplyAlign()
        {
            int column = _textH == PaletteRelativeAlign.Far ? 4 : 1;
            int row = _textV == PaletteRelativeAlign.Near ? 0 : _textV == PaletteRelativeAlign.Far ? 2 : 1;
            _owner.TextAlign = (ContentAlignment)(column << (row * 4));
        }
    }

    /// <summary>StateCommon of a group: background and border.</summary>
    public class GroupStateValues
    {
        internal GroupStateValues(Control owner, Action borderChanged)
        {
            Back = new BackValues(owner);
            Border = new BorderValues(borderChanged);
        }

        public BackValues Back { get; }

        public BorderValues Border { get; }
    }

    /// <summary>StateCommon of an input control: border and content.</summary>
    public class InputStateValues
    {
        internal InputStateValues(Control owner)
        {
            Border = new BorderValues(() => { });
            Content = new ContentValues(owner);
        }

        public BorderValues Border { get; }

        public ContentValues Content { get; }
    }

    /// <summary>StateCommon of a combo box.</summary>
    public class ComboStateValues
    {
        internal ComboStateValues(Control owner)
        {
            ComboBox = new InputStateValues(owner);
        }

        public InputStateValues ComboBox { get; }
    }

    /// <summary>StateCommon of a label.</summary>
    public class LabelStateValues
    {
        internal LabelStateValues(Label owner)
        {
            ShortText = new ShortTextValues(owner);
        }

        public ShortTextValues ShortText { get; }
    }

    /// <summary>StateCommon of a border edge: its colour (the line's back colour) and width.</summary>
    public class EdgeValues
    {
        private readonly Control _owner;
        private Color _color1 = Color.Empty;

        internal EdgeValues(Control owner)
        {
            _owner = owner;
        }

        public Color Color1
        {
            get { return _color1; }
            set
            {
                _color1 = value;
                _owner.BackColor = value.IsEmpty ? SystemColors.ControlDark : value;
            }
        }

        public int Width { get; set; } = -1;
    }
}
