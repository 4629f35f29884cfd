// Stand-in for the ComponentFactory.Krypton.Toolkit containers as Windows Forms controls:
// KryptonPanel (a Panel), KryptonGroup (a bordered box around its Panel), KryptonHeaderGroup
// (a heading bar with button specs, an optional second heading, and its Panel; the heading moves
// to the right edge with HeaderPositionPrimary = Right), ButtonSpecHeaderGroup (a heading button)
// and KryptonSplitContainer (a SplitContainer whose Panel1/Panel2 are KryptonPanels).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            StateCommon = new BackValues(this);
        }

        /// <summary>
        /// PanelBackStyle is only stored in this stub, while Krypton draws the panel background by
        /// it.
        /// </summary>
        public PaletteBackStyle PanelBackStyle { get; set; }

        public BackValues StateCommon { get; }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }

    /// <summary>The content panel of a group, header group or split container side.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel()
        {
            Dock = DockStyle.Fill;
        }
    }

    public class KryptonGroup : Control, ISupportInitialize
    {
        public KryptonGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
            StateCommon = new GroupStateValues(this, ApplyBorder);
            ApplyBorder();
        }

        public KryptonGroupPanel Panel { get; }

        public GroupStateValues StateCommon { get; }

        /// <summary>
        /// GroupBackStyle and GroupBorderStyle are only stored here, and the border is drawn from
        /// StateCommon.Border alone, whereas Krypton draws the group background and border by these
        /// styles.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }

        public PaletteBorderStyle GroupBorderStyle { get; set; }

        private int BorderWidth => StateCommon.Border.Width > 0 ? StateCommon.Border.Width : 1;

        /// <summary>Fits the Panel when the group is shown: designer code resizes it while its
        /// layout is suspended and resumes without a layout.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        private void ApplyBorder()
        {
            Padding = new Padding(BorderWidth);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            BorderValues border = StateCommon.Border;
            PaletteDrawBorders sides = border.DrawBorders == 0
                ? PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right
                : border.DrawBorders;
            int w = BorderWidth;
            using (Brush brush = new SolidBrush(border.Color1.IsEmpty ? SystemColors.ControlDark : border.Color1))
            {
                if ((sides & PaletteDrawBorders.Top) != 0) e.Graphics.FillRectangle(brush, 0, 0, Width, w);
                if ((sides & PaletteDrawBorders.Bottom) != 0) e.Graphics.FillRectangle(brush, 0, Height - w, Width, w);
                if ((sides & PaletteDrawBorders.Left) != 0) e.Graphics.FillRectangle(brush, 0, 0, w, Height);
                if ((sides & PaletteDrawBorders.Right) != 0) e.Graphics.FillRectangle(brush, Width - w, 0, w, Height);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }

    public class ButtonSpecHeaderGroup : Component
    {
        private PaletteRelativeEdgeAlign _edge = PaletteRelativeEdgeAlign.Far;

        internal readonly Button View = new Button();

        /// <summary>Set by the header group showing this button; called when Edge changes.</summary>
        internal Action Changed;

        public ButtonSpecHeaderGroup()
        {
            View.FlatStyle = FlatStyle.Flat;
            View.FlatAppearance.BorderSize = 0;
            View.Size = new Size(22, 22);
            View.Click += (sender, e) => Click?.Invoke(this, e);
            ShowEdge();
        }

        public string UniqueName { get; set; }

        /// <summary>Far: at the end of the heading (right, or bottom of a heading on the right edge); Near: at its start.</summary>
        public PaletteRelativeEdgeAlign Edge
        {
            get { return _edge; }
            set
            {
                _edge = value;
                ShowEdge();
                Changed?.Invoke();
            }
        }

        public event EventHandler Click;

        // The arrow points the way the panel moves: a button at the far end collapses, at the near end expands.
        private void ShowEdge()
        {
            View.Text = _edge == PaletteRelativeEdgeAlign.Near ? "»" : "«";
        }
    }

    public class ButtonSpecHeaderGroupCollection : Collection<ButtonSpecHeaderGroup>
    {
        private readonly KryptonHeaderGroup _owner;

        internal ButtonSpecHeaderGroupCollection(KryptonHeaderGroup owner)
        {
            _owner = owner;
        }

        public void AddRange(ButtonSpecHeaderGroup[] specs)
        {
            foreach (ButtonSpecHeaderGroup spec in specs)
            {
                Add(spec);
            }
        }

        protected override void InsertItem(int index, ButtonSpecHeaderGroup item)
        {
            base.InsertItem(index, item);
            _owner.ShowSpec(item, true);
        }

        protected override void RemoveItem(int index)
        {
            ButtonSpecHeaderGroup item = this[index];
            base.RemoveItem(index);
            _owner.ShowSpec(item, false);
        }

        protected override void SetItem(int index, ButtonSpecHeaderGroup item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(Count - 1);
            }
        }
    }

    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        private const int HeaderSize = 26;
        private const int SecondarySize = 22;
        private readonly System.Windows.Forms.Panel _header = new System.Windows.Forms.Panel();
        private readonly Label _heading = new Label();
        private readonly PictureBox _image = new PictureBox();
        private readonly System.Windows.Forms.Panel _secondary = new System.Windows.Forms.Panel();
        private readonly Label _secondaryHeading = new Label();
        private readonly PictureBox _secondaryImage = new PictureBox();
        private VisualOrientation _position = VisualOrientation.Top;
        private bool _secondaryVisible = true;

        public KryptonHeaderGroup()
        {
            _heading.Dock = DockStyle.Fill;
            _heading.TextAlign = ContentAlignment.MiddleLeft;
            _heading.Font = new Font(_heading.Font, FontStyle.Bold);
            _header.BackColor = SystemColors.InactiveCaption;
            _header.Controls.Add(_heading);
            _secondaryHeading.Dock = DockStyle.Fill;
            _secondaryHeading.TextAlign = ContentAlignment.MiddleLeft;
            foreach (PictureBox image in new[] { _image, _secondaryImage })
            {
                image.Dock = DockStyle.Left;
                image.SizeMode = PictureBoxSizeMode.CenterImage;
                image.Width = 0;
            }
            _header.Controls.Add(_image);
            _secondary.BackColor = SystemColors.InactiveCaption;
            _secondary.Dock = DockStyle.Bottom;
            _secondary.Height = SecondarySize;
            _secondary.Controls.Add(_secondaryHeading);
            _secondary.Controls.Add(_secondaryImage);
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
            Controls.Add(_secondary);
            Controls.Add(_header);
            ValuesPrimary = new HeaderValues(_heading, _image);
            ValuesSecondary = new HeaderValues(_secondaryHeading, _secondaryImage);
            ButtonSpecs = new ButtonSpecHeaderGroupCollection(this);
            ArrangeHeader();
        }

        public KryptonGroupPanel Panel { get; }

        public HeaderValues ValuesPrimary { get; }

        public HeaderValues ValuesSecondary { get; }

        public ButtonSpecHeaderGroupCollection ButtonSpecs { get; }

        /// <summary>
        /// Only stored in this stub, while Krypton draws the group background by it.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }

        public bool HeaderVisibleSecondary
        {
            get { return _secondaryVisible; }
            set
            {
                _secondaryVisible = value;
                _secondary.Visible = value;
            }
        }

        /// <summary>Top: the heading bar above the panel; Right: a bar on the right edge showing only the buttons.</summary>
        public VisualOrientation HeaderPositionPrimary
        {
            get { return _position; }
            set
            {
                _position = value;
                ArrangeHeader();
            }
        }

        internal void ShowSpec(ButtonSpecHeaderGroup spec, bool shown)
        {
            if (shown)
            {
                spec.Changed = ArrangeHeader;
                _header.Controls.Add(spec.View);
            }
            else
            {
                spec.Changed = null;
                _header.Controls.Remove(spec.View);
            }
            ArrangeHeader();
        }

        private void ArrangeHeader()
        {
            bool top = _position == VisualOrientation.Top;
            _header.Dock = top ? DockStyle.Top : DockStyle.Right;
            if (top)
            {
                _header.Height = HeaderSize;
            }
            else
            {
                _header.Width = HeaderSize;
            }
            _heading.Visible = _image.Visible = top;
            foreach (ButtonSpecHeaderGroup spec in ButtonSpecs)
            {
                bool far = spec.Edge != PaletteRelativeEdgeAlign.Near;
                spec.View.Dock = top ? (far ? DockStyle.Right : DockStyle.Left) : (far ? DockStyle.Bottom : DockStyle.Top);
            }
        }

        /// <summary>The size of the headings alone: across the heading bar its thickness, along it
        /// the heading text, image and buttons.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int thickness = HeaderSize + (_secondaryVisible ? SecondarySize : 0);
            int length = TextRenderer.MeasureText(_heading.Text, _heading.Font).Width
                + _image.Width
                + ButtonSpecs.Count * 22 + 8;
            return _position == VisualOrientation.Top ? new Size(length, thickness) : new Size(thickness, length);
        }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }

    /// <summary>A side of a KryptonSplitContainer.</summary>
    public class KryptonSplitterPanel : KryptonGroupPanel
    {
    }

    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            // Panel1 and Panel2 are extra panels that fill the base SplitContainer's sides, not
            // the sides themselves as in Krypton. Code that reaches Panel1 or Panel2 through a
            // SplitContainer reference gets the outer Windows Forms panel, not these.
            Panel1 = new KryptonSplitterPanel();
            Panel2 = new KryptonSplitterPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }

        public new KryptonSplitterPanel Panel2 { get; }

        /// <summary>
        /// ContainerBackStyle and SeparatorStyle are only stored in this stub, while Krypton draws
        /// the container background and the splitter by them.
        /// </summary>
        public PaletteBackStyle ContainerBackStyle { get; set; }

        public SeparatorStyle SeparatorStyle { get; set; }
    }
}
