using System;
using System.Collections.Generic;
using System.Data.SQLite;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using Xunit;

namespace VeldaBex.Tests.Core
{
    /// <summary>
    /// Object filters turned into the SQL that the local providers run: the provider appends the
    /// filter expression to a SqlFilter's where clause with the expression's external operator.
    /// The query runs in an application domain loaded from the output folder, beside the native
    /// SQLite library.
    /// </summary>
    public class ObjectFilterTests
    {
        [Fact]
        public void Filter_SelectsTheMatchingKeywords()
        {
            var expression = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.And);
            expression.AddFilterElement(new FilterElement("Name", "shoe", FilterComparer.MiddleLike));
            expression.AddFilterElement(new FilterElement("Bid", 1.5, FilterComparer.BiggerEqual));

            var names = Run(new SEMObjectFilter(expression, SEMObjectDetailType.Keyword),
                "('red shoe', 2.0, 10)", "('blue shoe', 1.0, 10)", "('red hat', 3.0, 10)", "('shoelace', 1.5, null)");

            Assert.Equal(new[] { "red shoe", "shoelace" }, names);
        }

        [Fact]
        public void Filter_MatchesUnderscoreAndQuoteLiterally()
        {
            var expression = new FilterExpression(FilterLogicalOperator.Or, FilterLogicalOperator.And);
            expression.AddFilterElement(new FilterElement("Name", "d_s", FilterComparer.MiddleLike));
            expression.AddFilterElement(new FilterElement("Name", "o'b", FilterComparer.LeftLike));

            var names = Run(new SEMObjectFilter(expression, SEMObjectDetailType.Keyword),
                "('red_shoe', 1.0, 1)", "('redXshoe', 1.0, 1)", "('o''brien', 1.0, 1)", "('oxbrien', 1.0, 1)");

            Assert.Equal(new[] { "o'brien", "red_shoe" }, names);
        }

        [Fact]
        public void Filter_TakesAMissingPerformanceValueAsZero()
        {
            var expression = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.And);
            expression.AddFilterElement(new FilterElement("clicks", 5, FilterComparer.Less));

            var names = Run(new SEMObjectFilter(expression, SEMObjectDetailType.Keyword),
                "('a', 1.0, 10)", "('b', 1.0, 2)", "('c', 1.0, null)");

            Assert.Equal(new[] { "b", "c" }, names);
        }

        private static List<string> Run(SEMObjectFilter filter, params string[] rows)
        {
            var sqlFilter = new SqlFilter("Name", "tblKeyword", string.Empty, "Name", null, null);
            sqlFilter.Filter += " " + filter.ObjectFilter.ExternalLogicalOperator + " (" + filter.ObjectFilter + ")";

            var domain = AppDomain.CreateDomain("filter-" + Guid.NewGuid().ToString("N"), null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                var table = (KeywordTable)domain.CreateInstanceAndUnwrap(typeof(KeywordTable).Assembly.FullName, typeof(KeywordTable).FullName);
                return table.Query(rows, sqlFilter.GetQueryString());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// An in-memory keyword table with the given rows.
        /// </summary>
        public sealed class KeywordTable : MarshalByRefObject
        {
            public List<string> Query(string[] rows, string query)
            {
                var names = new List<string>();
                using (var connection = new SQLiteConnection("Data Source=:memory:"))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "create table tblKeyword(Name text, Bid real, clicks integer); insert into tblKeyword values " + string.Join(", ", rows);
                        command.ExecuteNonQuery();
                        command.CommandText = query;
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                names.Add(reader.GetString(0));
                            }
                        }
                    }
                }
                return names;
            }
        }
    }
}
