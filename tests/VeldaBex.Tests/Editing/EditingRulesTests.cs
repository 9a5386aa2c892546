using System.Reflection;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The field rules the editing grid applies to keyword and creative text, URLs and bids.
    /// </summary>
    public class EditingRulesTests
    {
        [Fact]
        public void FieldLength_CountsWideCharactersAsTwoBytes()
        {
            // "关键词ab" is 3 wide characters and 2 narrow ones: 8 bytes by the platform's rule.
            Assert.True(CutStringByBytes.IsValidLenth("关键词ab", 8, CustomEncoding.Instance));
            Assert.False(CutStringByBytes.IsValidLenth("关键词ab", 7, CustomEncoding.Instance));
        }

        [Fact]
        public void ProcessText_CutsBeforeAWideCharacterThatWouldPassTheLimit()
        {
            Assert.Equal("关键", SEMEditingUtils.ProcessText("关键词", 5, CustomEncoding.Instance));
        }

        [Fact]
        public void CheckUrls_AcceptsADomainWithoutSchemeAndRejectsPlainText()
        {
            Assert.True(SEMEditingUtils.CheckUrls("www.example.com/landing?id=1"));
            Assert.False(SEMEditingUtils.CheckUrls("example"));
        }

        [Fact]
        public void AutoRemoveHttpPrefix_StripsSchemeAndWwwOfValidUrlsOnly()
        {
            Assert.Equal("example.com/a", SEMEditingUtils.AutoRemoveHttpPrefix("HTTP://www.example.com/a", true));
            Assert.Equal("no url here", SEMEditingUtils.AutoRemoveHttpPrefix("no url here", true));
        }

        [Fact]
        public void AutoHttpPrefix_AddsHttpOnlyWhenNoSchemeIsGiven()
        {
            Assert.Equal("http://example.com", SEMEditingUtils.AutoHttpPrefix("example.com"));
            Assert.Equal("https://example.com", SEMEditingUtils.AutoHttpPrefix("https://example.com"));
        }

        [Fact]
        public void TrimMultSpaceToOneSpace_CollapsesIdeographicAndPlainSpaces()
        {
            Assert.Equal("red shoes", SEMEditingUtils.TrimMultSpaceToOneSpace("red\u3000  shoes"));
        }

        [Fact]
        public void ParseDecimal_EmptyMeansNoBidAndTextIsRejected()
        {
            decimal? value;
            Assert.True(SEMEditingUtils.ParseDecimal(string.Empty, out value));
            Assert.Null(value);
            Assert.False(SEMEditingUtils.ParseDecimal("1,2x", out value));
        }

        [Fact]
        public void FilterConverter_KeepsAConditionOnANumericProperty()
        {
            var filters = new[] { new FilterObject("Bid", "Price", AttributeType.Number, OperatorType.NumericProperty) };
            var conditions = new[] { new FilterCondition { Property = "Price", Operater = FilterComparer.Bigger, Value = 3 } };
            // The converter is internal; only the editing grid's query calls it.
            var convert = typeof(FilterConverter).GetMethod("ConvertFilterExpression", BindingFlags.NonPublic | BindingFlags.Static);

            var expression = (FilterExpression)convert.Invoke(null, new object[] { conditions, filters });

            Assert.Contains("[Price]>3", expression.ToString());
        }
    }
}
