using veldaBex.Search.RankHelper.UI.Comm;
using Xunit;

namespace VeldaBex.Tests.RankHelper
{
    /// <summary>
    /// The line parser that the main window's keyword file import runs on every data line
    /// (AutoPositionUIHelper); each parsed field fills one column of the import table.
    /// </summary>
    public class CsvParserTests
    {
        [Fact]
        public void QuotedField_KeepsDelimiterAndDoubledQuotes()
        {
            Assert.Equal(new[] { "a", "b,\"c\"", "d" }, CSVUtil.CSVParser("a,\"b,\"\"c\"\"\",d", new[] { ',' }));
        }

        [Fact]
        public void EmptyField_KeepsItsColumn()
        {
            Assert.Equal(new[] { "关键词", "", "3" }, CSVUtil.CSVParser("关键词\t\t3", new[] { '\t' }));
        }
    }
}
