/*
 * A collection that ignores duplicate inserts and clears itself by removing items one at a time,
 * so each removal raises its own change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solrilio.Models
{
    public class FixupCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            // Iterates over a copy because Remove changes this collection during the loop.
            new List<T>(this).ForEach(t => Remove(t));
        }

        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
}
