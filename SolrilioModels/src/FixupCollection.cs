namespace Solrilio.Models {
    public class FixupCollection<T> : System.Collections.ObjectModel.ObservableCollection<T> {
        protected override void ClearItems() {
            // Removes items one by one, over a copied list so the live collection is not changed
            // while being enumerated, so each raises its own Remove notification.
            new System.Collections.Generic.List<T>(this).ForEach((T t) => {
                base.Remove(t);
            });
        }
        protected override void InsertItem(int index, T item) {
            // A duplicate item, by default equality, is silently dropped.
            if (!base.Contains(item)) {
                base.InsertItem(index, item);
            }
        }
    }
}
