using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Collections
{
    /// <summary>
    /// Enumerator for <see cref="VirtualCollection"/>
    /// </summary>
    internal class VirtualCollectionEnumerator<T> : IEnumerator<T>
    {
        #region private fields

        /// <summary>
        /// Items are read one at a time through the collection's indexer as MoveNext advances,
        /// rather than copied up front.
        /// </summary>
        private readonly VirtualCollection<T> _virtualCollection;
        private readonly int _lastIndex;
        private readonly int _firstIndex;
        private int _index;
        private object _current;
        #endregion //private fields

        #region Constructors

        public VirtualCollectionEnumerator(VirtualCollection<T> collection)
        {
            this._virtualCollection = collection;
            this._firstIndex = 0;
            // The cursor starts one before the first item, so Current throws until MoveNext has
            // been called.
            this._index = this._firstIndex - 1;
            // Works out to Count - 1 and is fixed here, so a later change in Count doesn't change
            // how far this enumerator goes. With Count 3, _lastIndex is 2; with Count 0 it is -1.
            this._lastIndex = (this._index + collection.Count);
        }

        #endregion Constructors

        #region Methods

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion Methods

        #region Base class overrides

        #region Current

        public object Current
        {
            get
            {
                // Throws both before the first MoveNext and once enumeration has run past the last
                // item.
                if (this._index < this._firstIndex || this._index > this._lastIndex)
                {
                    throw new InvalidOperationException("Call the Enumerator.Reset before using");
                }

                return this._current;
            }
        } 
        #endregion //Current

        #region MoveNext
        public bool MoveNext()
        {
            if (this._index < this._lastIndex)
            {
                this._index++;
                this._current = this._virtualCollection[this._index];
                return true;
            }
            else if (this._index == this._lastIndex)
            {
                this._index++;
            }

            return false;
        } 
        #endregion //MoveNext

        #region Reset

        public void Reset()
        {
            // Puts the cursor back before the first item, giving the same position the constructor
            // sets.
            this._index = -1;
        } 
        #endregion //Reset

        #endregion //Base class overrides

        #region IEnumerator<T> Members

        T IEnumerator<T>.Current
        {
            get
            {
                // The cached item is held as object, so it is cast back to T here.
                return (T)this.Current;
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
