/*
 * Tests that a VirtualCollection built from an array yields its items in order, and that an empty
 * collection's enumerator rejects Current both before and after MoveNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Collections;
using Xunit;

namespace OnlineOrdering.Tests
{
    public class VirtualCollectionTests
    {
        [Fact]
        public void EnumeratesEveryItemInOrder()
        {
            var collection = new VirtualCollection<string>(new[] { "a", "b", "c" });

            // ToList runs the enumerator to its end, and Assert.Equal compares position by
            // position, so a reordering fails.
            Assert.Equal(new[] { "a", "b", "c" }, collection.ToList());
        }

        [Fact]
        public void EmptyCollectionCurrentThrowsBeforeAndAfterMoveNext()
        {
            IEnumerator<int> enumerator = new VirtualCollection<int>(new int[0]).GetEnumerator();

            Assert.Throws<InvalidOperationException>(() => enumerator.Current);
            Assert.False(enumerator.MoveNext());
            Assert.Throws<InvalidOperationException>(() => enumerator.Current);
            // A second MoveNext after the end must keep returning false rather than throwing.
            Assert.False(enumerator.MoveNext());
        }
    }
}
