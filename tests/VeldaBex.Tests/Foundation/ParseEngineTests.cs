using System.Linq;
using Veldabex.Crawler.ParseEngine;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class ParseEngineTests
    {
        private const string BaiduPage = @"<html>
<head><title>百度竞价搜索_鲜花</title></head>
<body>
  <div id=""bdfs0""><a href=""http://r.example/"">右侧广告</a>
    <font size=""-1"" color=""#008000"">www.right.example</font></div>
  <table class=""EC_mr15 EC_ppim_top ec_pp_f"" id=""t1""><tr><td>
    <a href=""http://a.example/"">顶部一</a>
    <span class=""EC_url"" ><span>www.top-one.example</span></span>
    <span class=""ec_xj_icon""></span>
  </td></tr></table>
  <table class=""EC_mr15 EC_ppim_top ec_pp_f""><tr><td>
    <a href=""http://b.example/"">顶部二</a>
    <span class=""EC_url"" ><span>www.top-two.example</span></span>
  </td></tr></table>
  <table><tr><th><a href=""/s?wd=rose"">玫瑰</a></th></tr></table>
</body>
</html>";

        private const string SogouPage = @"<html>
<head><title>搜狗搜索_鲜花</title></head>
<body>
  <div id=""bdfs0"" class=""rb""><h3 class=""pt "">右侧</h3><cite>www.s-right.example</cite></div>
  <ul>
    <li id=""ad_leftresult_0""><h3 class=""pt "">一</h3><cite>www.s-one.example</cite></li>
    <li id=""ad_leftresult_1""><h3 class=""pt "">二</h3><cite>www.s-two.example</cite></li>
  </ul>
</body>
</html>";

        private const string BaiduMobilePage = @"<html>
<head><title>鲜花-百度</title></head>
<body>
  <div class=""ec_resitem ec_wise_pp""><span class=""ec_tg"">推广</span>
    <a class=""ec_ad_title"" href=""http://m.rose.example/a?b=1"" data-click=""1"">玫瑰</a>
    <span class=""ec_site"">m.rose.example</span>
    <div class=""ec_pp_desc"">同城速递</div>
  </div>
  <div class=""ec_resitem ec_adv ec_wise_im""><span class=""ec_tg"">推广</span>
    <a class=""ec_ad_title"" href=""http://m.gift.example/"">礼品</a>
    <span class=""ec_site"">m.gift.example</span>
  </div>
</body>
</html>";

        [Fact]
        public void BaiduAutoBidParserReadsPositionsDisplayUrlsAndDeepLinks()
        {
            ParserResult result = new BaiduAutoBidParser().Parse(BaiduPage);

            Assert.Equal("鲜花", result.Keyword);
            Assert.Equal(CrawlSearchEngineTypes.Baidu, result.SearchEngineType);
            Assert.Equal(new[] { "玫瑰" }, result.RelvantKeywords);
            Assert.Equal(
                new[] { "Right 1 www.right.example 0", "Top 1 www.top-one.example 1", "Top 2 www.top-two.example 0" },
                result.SearchEngineItems.Select(i => i.ItemType + " " + i.Rank + " " + i.DisplayURL + " " + i.IsDeepLink));
        }

        [Fact]
        public void BaiduMobileAutoBidParserReadsTopAndBottomAdsWithTheirLinks()
        {
            ParserResult result = new BaiduMobileAutoBidParser().Parse(BaiduMobilePage);

            Assert.Equal("鲜花", result.Keyword);
            Assert.Equal(
                new[] { "Top 1 m.rose.example http://m.rose.example/a?b=1", "Bottom 1 m.gift.example http://m.gift.example/" },
                result.SearchEngineItems.Select(i => i.ItemType + " " + i.Rank + " " + i.DisplayURL + " " + i.DestinationURL));
        }

        [Fact]
        public void SoGouAutoBidParserRanksEachPositionTypeFromOne()
        {
            ParserResult result = new SoGouAutoBidParser().Parse(SogouPage);

            Assert.Equal("鲜花", result.Keyword);
            Assert.Equal(
                new[] { "Right 1 www.s-right.example", "Top 1 www.s-one.example", "Top 2 www.s-two.example" },
                result.SearchEngineItems.Select(i => i.ItemType + " " + i.Rank + " " + i.DisplayURL));
        }
    }
}
