// Stand-in for C1.Win.C1Ribbon.C1Ribbon and its holders: the ribbon is a control docked at the top
// of its form, a tool strip with the application menu (a drop-down button listing the menu's
// items) over a TabControl with one page per RibbonTab. Also C1RibbonForm, the form hosting a
// ribbon, and the quick access and configuration tool bars, which hold no items here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class C1RibbonForm : Form
    {
    }

    public class C1Ribbon : Control, ISupportInitialize
    {
        private readonly ToolStrip _strip = new ToolStrip();
        private readonly ToolStripDropDownButton _menuButton = new ToolStripDropDownButton();
        private readonly TabControl _tabs = new TabControl();
        private RibbonApplicationMenu _menu;
        private RibbonTab _shownTab;
        private bool _selectingByCode;

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 145;
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _strip.Items.Add(_menuButton);
            _strip.Visible = false;
            _tabs.Dock = DockStyle.Fill;
            Controls.Add(_tabs);
            Controls.Add(_strip);
            Tabs = new RibbonCollection<RibbonTab>();
            Tabs.Inserted = (index, tab) =>
            {
                tab.Ribbon = this;
                _tabs.TabPages.Insert(index, tab.Page);
                // The first tab is shown from the start, without a Select.
                if (_shownTab == null)
                {
                    _shownTab = tab;
                }
            };
            Tabs.Removed = (index, tab) =>
            {
                tab.Ribbon = null;
                _tabs.TabPages.Remove(tab.Page);
                if (_shownTab == tab)
                {
                    _shownTab = TabOf(_tabs.SelectedTab);
                }
            };
            // A disabled tab can't be chosen by the user.
            _tabs.Selecting += (sender, e) =>
            {
                RibbonTab tab = TabOf(e.TabPage);
                if (!_selectingByCode && tab != null && !tab.Enabled)
                {
                    e.Cancel = true;
                }
            };
            _tabs.SelectedIndexChanged += (sender, e) => Show(TabOf(_tabs.SelectedTab));
        }

        public bool AllowMinimize { get; set; } = true;

        public RibbonApplicationMenu ApplicationMenuHolder
        {
            get { return _menu; }
            set
            {
                if (_menu != null)
                {
                    _menu.Button = null;
                }
                _menu = value;
                if (_menu != null)
                {
                    _menu.Button = _menuButton;
                }
                _strip.Visible = _menu != null;
            }
        }

        public RibbonConfigToolBar ConfigToolBarHolder { get; set; }

        public RibbonQat QatHolder { get; set; }

        public RibbonCollection<RibbonTab> Tabs { get; }

        internal RibbonTab SelectedTab => _shownTab;

        internal void SelectTab(RibbonTab tab)
        {
            _selectingByCode = true;
            try
            {
                _tabs.SelectedTab = tab.Page;
            }
            finally
            {
                _selectingByCode = false;
            }
            Show(tab);
        }

        /// <summary>Raises Select of a tab that becomes the shown one.</summary>
        private void Show(RibbonTab tab)
        {
            if (tab == null || tab == _shownTab)
            {
                return;
            }
            _shownTab = tab;
            tab.OnSelect();
        }

        private RibbonTab TabOf(TabPage page)
        {
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Page == page)
                {
                    return tab;
                }
            }
            return null;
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

    /// <summary>The application menu: a drop-down button left above the tabs, listing LeftPaneItems.</summary>
    public class RibbonApplicationMenu : Component
    {
        private ToolStripDropDownButton _button;
        private string _text = "";
        private Image _largeImage;

        public RibbonApplicationMenu()
        {
            LeftPaneItems = new RibbonItemCollection();
            LeftPaneItems.Inserted = (index, item) =>
            {
                item.Changed = Rebuild;
                Rebuild();
            };
            LeftPaneItems.Removed = (index, item) =>
            {
                item.Changed = null;
                Rebuild();
            };
        }

        public string ID { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Rebuild(); }
        }

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; Rebuild(); }
        }

        public RibbonItemCollection LeftPaneItems { get; }

        /// <summary>The ribbon's drop-down button showing this menu.</summary>
        internal ToolStripDropDownButton Button
        {
            set { _button = value; Rebuild(); }
        }

        private void Rebuild()
        {
            if (_button == null)
            {
                return;
            }
            _button.Text = _text;
            _button.Image = _largeImage;
            _button.DropDownItems.Clear();
            foreach (RibbonItem item in LeftPaneItems)
            {
                if (!item.Visible)
                {
                    continue;
                }
                RibbonButton button = item as RibbonButton;
                if (button != null)
                {
                    ToolStripMenuItem entry = new ToolStripMenuItem(button.Text, button.LargeImage ?? button.SmallImage);
                    entry.Enabled = button.Enabled;
                    entry.Click += (sender, e) => button.PerformClick();
                    _button.DropDownItems.Add(entry);
                }
                else if (item is RibbonSeparator)
                {
                    _button.DropDownItems.Add(new ToolStripSeparator());
                }
            }
        }
    }

    /// <summary>The configuration tool bar; it holds no items here.</summary>
    public class RibbonConfigToolBar : Component
    {
        public string ID { get; set; }
    }

    /// <summary>The quick access tool bar; it holds no items here.</summary>
    public class RibbonQat : Component
    {
        public string ID { get; set; }

        public bool BelowRibbon { get; set; }
    }

    /// <summary>The status bar: a strip docked at the bottom of the form showing LeftPaneItems in a row.</summary>
    public class C1StatusBar : Control, ISupportInitialize
    {
        private readonly Panel _left = new Panel();

        public C1StatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = RibbonItem.SmallHeight + 3;
            _left.Location = new Point(4, 1);
            Controls.Add(_left);
            LeftPaneItems = new RibbonItemCollection();
            RibbonLayout.Attach(LeftPaneItems, _left, () => _left.Size = RibbonLayout.Row(LeftPaneItems, RibbonItem.SmallHeight));
        }

        public RibbonItemCollection LeftPaneItems { get; }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }
}
