using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.SEMObjects;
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

        [Fact]
        public void UpConvertedItemsCanBeReadTwice()
        {
            IEnumerable<string> converter = new EnumerableUpConverter<object, string>(new List<object> { "red", "blue" });

            Assert.Equal(2, converter.Count());
            Assert.Equal(new[] { "red", "blue" }, converter.ToList());
        }

        [Fact]
        public void ClonedCollectionConverterHoldsCopiesOfTheWrappedItems()
        {
            var campaigns = SEMObjectCollection<TestCampaign>.GetEmptyCollection(null);
            var shoes = new TestCampaign { ID = 2, Name = "Shoes" };
            campaigns.Add(shoes);

            SEMObjectCollection<SEMObjectBase> clone = new SEMObjectCollectionConverter<TestCampaign, SEMObjectBase>(campaigns).Clone();

            var copy = Assert.IsType<TestCampaign>(Assert.Single(clone));
            Assert.NotSame(shoes, copy);
        }

        [Fact]
        public void DoProcedureCall_StopsRetryingWhenRenewingDoesNotHelp()
        {
            string file = Path.Combine(Path.GetTempPath(), "pool-" + Guid.NewGuid().ToString("N") + ".db");
            string connectionString = "Data Source=" + file;
            using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(connectionString))
            using (var notOpened = new SQLiteConnection(connectionString))
            {
                // The transaction is begun on a connection that was never opened, which no renewal
                // of the pooled one changes.
                Task call = Task.Run(() => Assert.Throws<InvalidOperationException>(() => SQLiteConnectionObject.DoProcedureCall(connObj, () =>
                {
                    using (notOpened.BeginTransaction())
                    {
                    }
                })));

                Assert.True(call.Wait(TimeSpan.FromSeconds(30)));
            }
            SQLiteConnectionPoolManager.CloseConnection(connectionString);
            File.Delete(file);
        }

        [Fact]
        public void ChangedNotice_CarriesAPlainNumberAsTheNewValue()
        {
            var changeService = new SEMObjectChangeServiceImpl();
            ComponentsChangeEventArgs received = null;
            changeService.ComponentsChanged += (sender, e) => received = e;

            changeService.OnComponentsChanged(new object[0], null, 2.5);

            Assert.Equal(2.5, received.PropertyValue);
            Assert.Equal(0, received.ChangeFactor);
        }

        private static IEnumerable<string> Words()
        {
            yield return "red";
            yield return "blue";
        }
    }
}
