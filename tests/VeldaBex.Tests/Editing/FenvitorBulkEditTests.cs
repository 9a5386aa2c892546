using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The Fenvitor editor's bulk find/replace and its keyword field rule.
    /// </summary>
    public class FenvitorBulkEditTests
    {
        private class ReplaceConfig : IReplaceTextConfig
        {
            public string OriginalText { get; set; }
            public string ReplaceText { get; set; }
            public string PropertyName { get; set; }
            public bool MatchCase { get; set; }
            public bool MatchWholeWord { get; set; }
            public bool CreateNew { get; set; }
        }

        [Fact]
        public void ReplaceText_WholeWordMatchesOnlySeparateWords()
        {
            var keywords = new[]
            {
                new FenvitorKeyword { Word = "Cat food" },
                new FenvitorKeyword { Word = "concat" },
                new FenvitorKeyword { Word = "dog food" }
            };
            var host = new ReplaceTextHost(keywords, new ReplaceConfig
            {
                OriginalText = "cat",
                ReplaceText = "pet",
                PropertyName = FenvitorKeywordProperty.Word.ToString(),
                MatchWholeWord = true
            });

            var matched = host.GetMatchedObjects().Cast<FenvitorKeyword>().ToArray();

            Assert.Equal(new[] { "Cat food" }, matched.Select(p => p.Word));
            Assert.Equal("pet food", host.Regex.Replace(matched[0].Word, "pet"));
        }

        [Fact]
        public void MatchType_IsEditableOnlyWhileTheKeywordIsNew()
        {
            var created = new FenvitorKeyword { LocalStatus = SEMObjectStatus.Created };
            var posted = new FenvitorKeyword { LocalStatus = SEMObjectStatus.None };

            Assert.True(FenvitorKeywordEditingUtils.IsPropertyEditable(created, "matchtype"));
            Assert.False(FenvitorKeywordEditingUtils.IsPropertyEditable(posted, FenvitorKeywordProperty.MatchType.ToString()));
            Assert.True(FenvitorKeywordEditingUtils.IsPropertyEditable(posted, FenvitorKeywordProperty.Word.ToString()));
        }

        [Fact]
        public void KeywordEditor_ShowsTheSharedEmptyUrlOfANewSelection()
        {
            using (var editor = new FenvitorKeywordEditor())
            {
                var url = (TextBox)editor.Controls.Find("txtDestinationURL", true).Single();
                editor.SelectedObject = new SelectedObject(new SEMObjectBase[]
                {
                    new FenvitorKeyword { Status = FenvitorKeywordStatus.Effective, DestinationUrl = "http://a.example.com/x" },
                    new FenvitorKeyword { Status = FenvitorKeywordStatus.Effective, DestinationUrl = "http://a.example.com/x" }
                });
                editor.UpdateData();
                editor.SelectedObject = new SelectedObject(new SEMObjectBase[]
                {
                    new FenvitorKeyword { Status = FenvitorKeywordStatus.Effective },
                    new FenvitorKeyword { Status = FenvitorKeywordStatus.Effective }
                });
                editor.UpdateData();

                Assert.NotEqual("http://a.example.com/x", url.Text);
            }
        }
    }
}
