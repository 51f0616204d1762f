/*
 * An ObservableCollection that ignores adding an item it already contains and clears by removing
 * items one at a time, so each removal raises its own notification.
 */
namespace TelerikMvcApplication1.Models
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    
    public class FixupCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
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
