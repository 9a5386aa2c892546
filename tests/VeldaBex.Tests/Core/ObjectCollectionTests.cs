using System.Collections;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using Xunit;

namespace VeldaBex.Tests.Core
{
    public class ObjectCollectionTests
    {
        [Fact]
        public void ConvertedIteratorEndsWhenItsItemsAreRead()
        {
            IEnumerator converter = new EnumeratorConverter<string, object>(Words().GetEnumerator());
            var items = new List<object>();
            while (converter.MoveNext())
                items.Add(converter.Current);

            Assert.Equal(new object[] { "red", "blue" }, items);
        }

        private static IEnumerable<string> Words()
        {
            yield return "red";
            yield return "blue";
        }
    }
}
