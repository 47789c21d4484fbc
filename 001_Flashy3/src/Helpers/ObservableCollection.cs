using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Flashy3.Helpers
{
    /// <summary>
    /// Sorting for observable collections, which have no sort of their own.
    /// </summary>
    public static class ObservableCollection
    {
        /// <summary>
        /// Sorts the collection in place by the key, keeping equal keys in their order. Items are
        /// moved rather than replaced, so a list bound to the collection follows each move.
        /// </summary>
        public static void Sort<T, TKey>(ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            var sorted = collection.OrderBy(keySelector).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                // Searches only the unsorted tail, so an equal item already placed stays put.
                int from = i;
                while (!Equals(collection[from], sorted[i]))
                    from++;
                if (from != i)
                    collection.Move(from, i);
            }
        }
    }
}
