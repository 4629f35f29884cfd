// Stand-in for the C1.Win.C1Ribbon buttons and simple items: RibbonButton (a Windows Forms
// Button), RibbonToggleButton (a push-like CheckBox), RibbonLabel, RibbonSeparator and the
// TextImageRelation enum.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Each item here shows itself through a real Windows Forms control: RibbonButton through a
    /// flat Button, RibbonToggleButton through a button-look CheckBox that changes only through
    /// Pressed, and RibbonLabel and RibbonSeparator through labels. Measure sizes the control from
    /// its text width and image. ImageAboveText gives a large item, LargeHeight high and at least
    /// 44 wide, preferring the large image. Otherwise the item is one SmallHeight row, at least 22
    /// wide: text 30 plus image 16 gives 30 + 16 + 4 + 10 = 60. Pressing a grouped toggle releases
    /// the group's other pressed buttons and raises their PressedChanged before its own. A click
    /// flips Pressed before raising Click.
    /// </summary>
    public enum TextImageRelation
    {
        // 0: image before the text, a small one-row item.
        ImageAboveText = 1,
    }

    /// <summary>What RibbonButton and RibbonToggleButton share: images and their placement.</summary>
    public abstract class RibbonButtonBase : RibbonItem
    {
        private Image _largeImage;
        private Image _smallImage;
        private TextImageRelation _relation;

        internal abstract ButtonBase ButtonView { get; }

        internal override Control View => ButtonView;

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; ApplyText(); }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; ApplyText(); }
        }

        /// <summary>ImageAboveText makes a large item (large image over the text, a whole group
        /// high); otherwise the small image goes before the text in one row.</summary>
        public TextImageRelation TextImageRelation
        {
            get { return _relation; }
            set { _relation = value; ApplyText(); }
        }

        internal override void Measure()
        {
            ButtonBase view = ButtonView;
            bool large = _relation == TextImageRelation.ImageAboveText;
            Image image = large ? (_largeImage ?? _smallImage) : (_smallImage ?? _largeImage);
            view.Image = image;
            view.TextImageRelation = large ? System.Windows.Forms.TextImageRelation.ImageAboveText
                                           : System.Windows.Forms.TextImageRelation.ImageBeforeText;
            int textWidth = TextWidth(Text, view.Font);
            int imageWidth = image == null ? 0 : image.Width;
            if (large)
            {
                view.Size = new Size(Math.Max(44, Math.Max(textWidth, imageWidth) + 12), LargeHeight);
            }
            else
            {
                int gap = textWidth > 0 && imageWidth > 0 ? 4 : 0;
                view.Size = new Size(Math.Max(22, textWidth + imageWidth + gap + 10), SmallHeight);
            }
        }

        internal static void MakeFlat(ButtonBase view)
        {
            view.FlatStyle = FlatStyle.Flat;
            view.FlatAppearance.BorderSize = 0;
            view.AutoSize = false;
            view.UseVisualStyleBackColor = false;
        }
    }

    public class RibbonButton : RibbonButtonBase
    {
        private readonly Button _view = new Button();

        public RibbonButton()
        {
            MakeFlat(_view);
            _view.Click += (sender, e) => PerformClick();
            Measure();
        }

        public RibbonButton(string text) : this()
        {
            Text = text;
        }

        internal override ButtonBase ButtonView => _view;

        public event EventHandler Click;

        /// <summary>Raises Click, from the button or from an application menu entry.</summary>
        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonToggleButton : RibbonButtonBase
    {
        private readonly CheckBox _view = new CheckBox();
        private bool _pressed;

        /// <summary>The toggle group holding this button, if any.</summary>
        internal RibbonToggleGroup Group;

        public RibbonToggleButton()
        {
            _view.Appearance = Appearance.Button;
            _view.AutoCheck = false;
            _view.TextAlign = ContentAlignment.MiddleCenter;
            MakeFlat(_view);
            _view.Click += OnViewClick;
            Measure();
        }

        internal override ButtonBase ButtonView => _view;

        public event EventHandler Click;

        public event EventHandler PressedChanged;

        /// <summary>
        /// Pressing a button of a toggle group releases the group's other buttons. A group that
        /// does not allow all buttons up keeps its pressed button pressed.
        /// </summary>
        public bool Pressed
        {
            get { return _pressed; }
            set
            {
                if (value == _pressed)
                {
                    return;
                }
                if (!value && Group != null && !Group.AllowAllButtonsUp)
                {
                    return;
                }
                SetPressed(value);
                if (value && Group != null)
                {
                    foreach (RibbonItem item in Group.Items)
                    {
                        RibbonToggleButton other = item as RibbonToggleButton;
                        if (other != null && other != this && other._pressed)
                        {
                            other.SetPressed(false);
                            other.PressedChanged?.Invoke(other, EventArgs.Empty);
                        }
                    }
                }
                PressedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetPressed(bool value)
        {
            _pressed = value;
            _view.Checked = value;
            if (value)
            {
                _view.BackColor = SystemColors.ControlDark;
            }
            else
            {
                _view.ResetBackColor();
            }
        }

        private void OnViewClick(object sender, EventArgs e)
        {
            Pressed = !_pressed;
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonLabel : RibbonItem
    {
        private readonly Label _view = new Label();

        public RibbonLabel()
        {
            _view.AutoSize = false;
            _view.TextAlign = ContentAlignment.MiddleLeft;
            Measure();
        }

        internal override Control View => _view;

        internal override void Measure()
        {
            _view.Size = new Size(TextWidth(Text, _view.Font) + 6, SmallHeight);
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        private readonly Label _view = new Label();

        public RibbonSeparator()
        {
            _view.AutoSize = false;
            _view.BorderStyle = BorderStyle.Fixed3D;
            _view.Size = new Size(2, SmallHeight);
        }

        internal override Control View => _view;

        protected override void ApplyText()
        {
        }
    }
}
