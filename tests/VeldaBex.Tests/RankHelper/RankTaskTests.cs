using System.Collections.Generic;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Comm;
using Xunit;

namespace VeldaBex.Tests.RankHelper
{
    /// <summary>
    /// The rank helper's task screen: the end of a rank run, which every crawl manager's position
    /// event reaches (RankTaskManagement.KeywordStatusChanged).
    /// </summary>
    public class RankTaskTests
    {
        [Fact]
        public void PositionEventAfterCompletion_IsIgnored()
        {
            var keyword = new KeywordEntity { ID = 1, Keyword = "鲜花", KeywordStatus = KeywordRunStatus.PositionEnd };
            var task = new TaskEntity { ID = 7, AccountID = 3, Keywords = new List<KeywordEntity> { keyword } };

            RankTaskManagement.Instance.KeywordStatusChanged(keyword, task, 1);

            Assert.Equal(KeywordRunStatus.PositionEnd, keyword.KeywordStatus);
        }
    }
}
