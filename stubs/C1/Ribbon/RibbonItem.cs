// Stand-in for C1.Win.C1Ribbon.RibbonItem, the base of every ribbon element: it keeps the
// element's ID, text, enabled and visible state and shows them on the Windows Forms control that
// represents the element.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public abstract class RibbonItem : Component
    {
        // Heights of a small item (one of three rows of a group) and of a large item (a whole group).
        internal const int SmallHeight = 22;
        internal const int LargeHeight = 66;

        private string _text = "";
        private bool _enabled = true;
        private bool _visible = true;

        /// <summary>Set by the container that shows this item; called when its size or state changes.</summary>
        internal Action Changed;

        /// <summary>The Windows Forms control that shows this item.</summary>
        internal abstract Control View { get; }

        public string ID { get; set; }

        public virtual string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                ApplyText();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                View.Enabled = value;
                Changed?.Invoke();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                View.Visible = value;
                Changed?.Invoke();
            }
        }

        protected virtual void ApplyText()
        {
            View.Text = _text;
            Measure();
            Changed?.Invoke();
        }

        /// <summary>Sizes the view for its content.</summary>
        internal virtual void Measure()
        {
        }

        internal static int TextWidth(string text, Font font)
        {
            return text.Length == 0 ? 0 : TextRenderer.MeasureText(text, font).Width;
        }

        /// <summary>Combo boxes list their items by this text.</summary>
        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>Shows a collection's items on a host control and lays them out when they change.</summary>
    internal static class RibbonLayout
    {
        internal const int Gap = 3;

        internal static void Attach<T>(RibbonCollection<T> items, Control host, Action relayout) where T : RibbonItem
        {
            items.Inserted = (index, item) =>
            {
                item.Changed = relayout;
                host.Controls.Add(item.View);
                relayout();
            };
            items.Removed = (index, item) =>
            {
                item.Changed = null;
                host.Controls.Remove(item.View);
                relayout();
            };
        }

        /// <summary>Places the visible items side by side; returns the size they take.</summary>
        internal static Size Row<T>(IEnumerable<T> items, int height) where T : RibbonItem
        {
            int x = 0, h = 0;
            foreach (T item in items)
            {
                Control view = item.View;
                if (!item.Visible || view.Width == 0)
                {
                    continue;
                }
                if (item is RibbonSeparator)
                {
                    view.Height = height;
                }
                view.Location = new Point(x, 0);
                x += view.Width + Gap;
                h = Math.Max(h, view.Height);
            }
            return new Size(Math.Max(0, x - Gap), h);
        }

        /// <summary>Stacks the visible items in columns of the given height, as a ribbon group
        /// does (three small items or one large item per column); returns the size they take.</summary>
        internal static Size Columns<T>(IEnumerable<T> items, int height) where T : RibbonItem
        {
            int x = 0, y = 0, columnWidth = 0;
            foreach (T item in items)
            {
                Control view = item.View;
                if (!item.Visible || view.Width == 0)
                {
                    continue;
                }
                if (item is RibbonSeparator)
                {
                    view.Height = height;
                }
                if (y > 0 && y + view.Height > height)
                {
                    x += columnWidth + Gap;
                    y = 0;
                    columnWidth = 0;
                }
                view.Location = new Point(x, y);
                y += view.Height;
                columnWidth = Math.Max(columnWidth, view.Width);
            }
            return new Size(x + columnWidth, height);
        }
    }
}
