using System;
using System.Collections.ObjectModel;

namespace Nova.Control.ToolBar
{
    /// <summary>
    /// The controls a bar part shows, in the order they are shown: one added here joins the
    /// owner's Controls, one removed leaves them, and the owner lays itself out again.
    /// </summary>
    public class OwnedCollection<T> : Collection<T> where T : System.Windows.Forms.Control
    {
        private readonly System.Windows.Forms.Control _owner;
        private readonly Action _relayout;

        internal OwnedCollection(System.Windows.Forms.Control owner, Action relayout)
        {
            _owner = owner;
            _relayout = relayout;
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            if (item.Parent != _owner) _owner.Controls.Add(item);
            _relayout();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (item.Parent == _owner) _owner.Controls.Remove(item);
            _relayout();
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }
}
