// Stands in for Infragistics' VirtualCollection<T> (Infragistics.Collections), which is not
// available here: only what VirtualCollectionEnumerator<T> reads (Count and the indexer), filled
// from the items given to the constructor, and enumerated through VirtualCollectionEnumerator<T>.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Collections
{
    public class VirtualCollection<T> : IEnumerable<T>
    {
        private readonly List<T> _items;

        public VirtualCollection(IEnumerable<T> items)
        {
            this._items = new List<T>(items);
        }

        public int Count
        {
            get { return this._items.Count; }
        }

        public T this[int index]
        {
            get { return this._items[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new VirtualCollectionEnumerator<T>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
