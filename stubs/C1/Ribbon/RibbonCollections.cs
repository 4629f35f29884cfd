// Stand-in for the item collections of C1.Win.C1Ribbon (C1Ribbon.Tabs, RibbonTab.Groups,
// RibbonGroup.Items, RibbonComboBox.Items, ...): a list that tells its owner about every insertion
// and removal, so the owner can show the new items.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonCollection<T> : Collection<T>
    {
        internal Action<int, T> Inserted;
        internal Action<int, T> Removed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Inserted?.Invoke(index, item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(index, item);
        }

        protected override void SetItem(int index, T item)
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

    public class RibbonItemCollection : RibbonCollection<RibbonItem>
    {
        /// <summary>Adds a button with the given text (the entries of a combo box).</summary>
        public RibbonItem Add(string text)
        {
            RibbonButton item = new RibbonButton(text);
            Add(item);
            return item;
        }
    }
}
