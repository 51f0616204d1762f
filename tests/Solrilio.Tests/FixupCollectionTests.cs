/*
 * Tests FixupCollection, taken from the assembly referenced under the models alias. They check
 * that a repeated item is stored once. They also check that Clear raises one Remove per item
 * rather than a Reset, so a handler that reads OldItems, which a Reset does not carry, learns of
 * each removed item.
 */
extern alias models;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xunit;
using FixupCollection = models::Solrilio.Models.FixupCollection<string>;

namespace Solrilio.Tests
{
    public class FixupCollectionTests
    {
        [Fact]
        public void AnItemAddedTwiceIsKeptOnce()
        {
            var list = new FixupCollection { "a", "b", "a" };

            Assert.Equal(new[] { "a", "b" }, list);
        }

        [Fact]
        public void ClearRemovesItemsOneByOne()
        {
            var list = new FixupCollection { "a", "b" };
            var actions = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => actions.Add(e.Action);

            list.Clear();

            // Two items give exactly two Remove events, in the order received.
            Assert.Empty(list);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Remove, NotifyCollectionChangedAction.Remove }, actions.ToArray());
        }
    }
}
