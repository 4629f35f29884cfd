// Stand-in for the C1.Win.C1Ribbon containers: RibbonTab (a TabPage of the ribbon), RibbonGroup
// (a captioned box on a tab, items stacked in columns), RibbonToolBar and RibbonToggleGroup (items
// in one row; a toggle group keeps at most one of its toggle buttons pressed).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonToolBar : RibbonItem
    {
        private readonly Panel _view = new Panel();

        public RibbonToolBar()
        {
            _view.Size = Size.Empty;
            Items = new RibbonItemCollection();
            RibbonLayout.Attach(Items, _view, Relayout);
        }

        internal override Control View => _view;

        public RibbonItemCollection Items { get; }

        protected virtual void Relayout()
        {
            _view.Size = RibbonLayout.Row(Items, SmallHeight);
            Changed?.Invoke();
        }

        protected override void ApplyText()
        {
        }
    }

    public class RibbonToggleGroup : RibbonToolBar
    {
        public RibbonToggleGroup()
        {
            Action<int, RibbonItem> inserted = Items.Inserted;
            Action<int, RibbonItem> removed = Items.Removed;
            Items.Inserted = (index, item) =>
            {
                RibbonToggleButton button = item as RibbonToggleButton;
                if (button != null)
                {
                    button.Group = this;
                }
                inserted(index, item);
            };
            Items.Removed = (index, item) =>
            {
                RibbonToggleButton button = item as RibbonToggleButton;
                if (button != null)
                {
                    button.Group = null;
                }
                removed(index, item);
            };
        }

        /// <summary>False: the pressed button of the group can only be released by pressing another.</summary>
        public bool AllowAllButtonsUp { get; set; } = true;
    }

    public class RibbonGroup : RibbonItem
    {
        private readonly Panel _view = new Panel();
        private readonly Panel _content = new Panel();
        private readonly Label _caption = new Label();

        public RibbonGroup()
        {
            _view.BorderStyle = BorderStyle.FixedSingle;
            _content.Location = new Point(2, 2);
            _caption.AutoSize = false;
            _caption.TextAlign = ContentAlignment.MiddleCenter;
            _caption.ForeColor = SystemColors.GrayText;
            _view.Controls.Add(_content);
            _view.Controls.Add(_caption);
            Items = new RibbonItemCollection();
            RibbonLayout.Attach(Items, _content, Relayout);
            Relayout();
        }

        internal override Control View => _view;

        public RibbonItemCollection Items { get; }

        public Image Image { get; set; }

        protected override void ApplyText()
        {
            _caption.Text = Text;
            Relayout();
        }

        private void Relayout()
        {
            _content.Size = RibbonLayout.Columns(Items, LargeHeight);
            int width = Math.Max(_content.Width, TextWidth(Text, _caption.Font) + 6) + 4;
            _caption.Bounds = new Rectangle(0, LargeHeight + 4, width, 16);
            _view.ClientSize = new Size(width, LargeHeight + 20);
            Changed?.Invoke();
        }
    }

    public class RibbonTab : RibbonItem
    {
        private readonly TabPage _view = new TabPage();

        /// <summary>The ribbon showing this tab.</summary>
        internal C1Ribbon Ribbon;

        public RibbonTab()
        {
            Groups = new RibbonCollection<RibbonGroup>();
            RibbonLayout.Attach(Groups, _view, Relayout);
        }

        internal override Control View => _view;

        internal TabPage Page => _view;

        public RibbonCollection<RibbonGroup> Groups { get; }

        public Image Image { get; set; }

        /// <summary>Setting true shows this tab on the ribbon (also by code on a disabled tab);
        /// the ribbon always shows one tab, so false alone changes nothing.</summary>
        public bool Selected
        {
            get { return Ribbon != null && Ribbon.SelectedTab == this; }
            set
            {
                if (value && Ribbon != null)
                {
                    Ribbon.SelectTab(this);
                }
            }
        }

        /// <summary>Raised when the tab becomes the shown one.</summary>
        public event EventHandler Select;

        internal void OnSelect()
        {
            Select?.Invoke(this, EventArgs.Empty);
        }

        private void Relayout()
        {
            RibbonLayout.Row(Groups, LargeHeight);
            foreach (RibbonGroup group in Groups)
            {
                group.View.Left += RibbonLayout.Gap;
                group.View.Top = RibbonLayout.Gap;
            }
        }
    }
}
