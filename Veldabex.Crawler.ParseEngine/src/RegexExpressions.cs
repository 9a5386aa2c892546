/*
 * Central store of the regular expressions that pick ad and result blocks out of search pages,
 * grouped as Baidu desktop, Baidu brand, Baidu mobile, Sogou and Baidu health. Each layout has a
 * container pattern plus title, display-URL, destination-URL and description patterns for the
 * fields inside that container's match. The parsers shown use the container and display-URL
 * patterns, plus BaiduDeepLink, inside ParserRule trees. They run them on HTML that StringWasher
 * has flattened to one line, which is why most patterns rely on a lazy .*?.
 */
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    /// <summary>
    /// No pattern passes RegexOptions, so matching is case-sensitive (BaiduRed spells [cC] to allow
    /// either case) and . stops at a newline. Blocks that may span lines use [.\n\s\S]*?, where \s
    /// and \S together cover every character. URL patterns repeat the group name value in each
    /// alternative, which .NET allows, so Groups["value"] holds the URL whichever branch matched.
    /// In BaiduMobileBottom, ((?!ec_tgsk)[^"])*? rejects a class with ec_tgsk between ec_resitem
    /// and ec_wise_im. Blocks such as class="ec_resitem ec_imdown ec_tgsk" are left to
    /// BaiduMobileBottomDispalyedAd, which runs to the first &lt;/div&gt;&lt;/div&gt;.
    /// </summary>
    public class RegexExpressions
    {
        #region Baidu
        //百度 - 高亮
        public static Regex BaiduRed = new Regex(
            @"<font\s+color=""?\#[cC][cC]0000""?>.*?</font>|<em>.*?</em>"
        );

        //百度 - 目标URL(百度推广、百度右侧、百度靠上自然)
        public static Regex BaiduDestinationUrl = new Regex(
            @"<a[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]onmousedown[^<]*>|<a[^<>]*data-click[^<]*href=\s*?""?(?<value>[^<>]*?)""[^<]*>|<a[^<]*onmousedown[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]*>|<a[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]*onmousedown[^<]*>|<a[^<>]*href=\s*?""?(?<value>[^<>]*?)""[^<]*data-click[^<]*>"
        );

        //百度 - 是否是DeepLink
        public static Regex BaiduDeepLink = new Regex(
            @"<span\sclass=['""\s]ec_xj_icon['""\s]></span>"
        );

        //百度 - 第一款式 - 百度右侧推广
        public static Regex BaiduPromotion = new Regex(
            @"<table[^<>]*id=""\d{4,}""[^<>]*class=""ec_pp_f""[^<>]*>[.\n\s\S]*?</table>|<div\s*id=""[^""]*""\s*class=""(EC_result|ec_pp_f)[^>]*>[.\n\s\S]*?推广</a></font>"
        );

        //百度 - 第一款式 - 百度右侧推广标题
        public static Regex BaiduPromotionTitle = new Regex(
            @"<a[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]onmousedown[^<]*>.*?</a>|<a[^<>]*data-click[^<]*href=\s*?""?(?<value>[^<>]*?)""[^<]*>.*?</a>|<a[^<]*onmousedown[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]*>.*?</a>|<a[^<]*href\s*?=\s*?""?(?<value>[^<>]*?)""[^<]*onmousedown[^<]*>.*?</a>|<a[^<>]*href=\s*?""?(?<value>[^<>]*?)""[^<]*data-click[^<]*>.*?</a>"
        );

        //百度 - 第一款式 - 百度右侧推广URL
        public static Regex BaiduPromotionDisplayUrl = new Regex(
            @"<font\s+size=-1\s+color=""?\#008000""?>.*?\s+|<span class=""ec_url"">[.\n\s\S]*?</span>"
        );

        //百度 - 第一款式 - 百度右侧推广描述
        public static Regex BaiduPromotionDescription = new Regex(
            @"<div\s+class=""ec_desc\s+ec_font_small"">.*?</div>"
        );

        //百度 - 第二款式 - 百度右侧推广
        public static Regex BaiduRight = new Regex(
            @"<div\sid=""bdfs.*?</div>"
        );

        //百度 - 第二款式 - 百度右侧推广标题
        public static Regex BaiduRightTitle = new Regex(
            @"<a\s+id=dfs.*?</a>|<a\s+id=""dfs.*?</a>"
        );

        //百度 - 第二款式 - 百度右侧推广URL
        public static Regex BaiduRightDisplayUrl = new Regex(
            @"<font\s+size=""-1""\s+color=""\#008000"">.*?</font>|<font\ssize=""-1""\sclass=""EC_url"">.*?</font>|<font\sstyle=""font-size:small"">.*?</font>"
        );

        //百度 - 第二款式 - 百度右侧推广描述
        public static Regex BaiduRightDescription = new Regex(
            @"<font\s+size=""-1""\s+color=""#000000"">.*<br>|<font\ssize=""-1""\scolor=""#000000"">.*<div\sclass=""clear""></div>|<font\s+size=""-1""\s>.*<br>"
        );

        //百度 - 第三款式 - 靠上推广
        public static Regex BaiduTop = new Regex(
            @"<table\sid=""\d{4,}""\s.*?bgcolor="".*?"".*?>[.\n\s\S]*?</table>|<table\sid=""\d{4,}""\s.*?width=""65%"".*?bgcolor=""\#f5f5f5"".*?>[.\n\s\S]*?</table>|<table class=""EC_mr15 EC_ppim_top ec_pp_f[^>]*>[.\n\s\S]*?</table>"
        );
        //百度 - 第三款式 - 靠上推广标题
        public static Regex BaiduTopTitle = new Regex(
            @"<span style="".*?"">.*?</span>"
        );
        //百度 - 第三款式 - 靠上推广URL
        public static Regex BaiduTopDisplayUrl = new Regex(
            @"<font\ssize=['""\s]-1['""\s]\scolor=['""\s]#008000['""\s][^<]*?>[^<]*?\.[^<]*?</font>|<font\s+color=['""\s]#008000['""\s]\ssize=['""\s]-1['""\s].*?>.*?</font>|<a[^<]*<span>[^<]*?\.[^<]*?\.[^<]*?</span></a>|<span\s+class=""EC_url""\s+><span>.*?</span></span>"
        );
        //百度 - 第三款式 - 靠上推广描述
        public static Regex BaiduTopDescription = new Regex(
            @"<td id=""taw\d"" class=""f16 EC_PP EC_body"">.*></td>"
        );

        //百度 - 第四款式 - 靠上推广
        public static Regex BaiduTop2 = new Regex(
            @"<li\sid=""\d{4,}"".*?>.*?</li>|<li\smu="".*?""\sid=""\d{4,}"".*?>.*?</li>"
        );
        //百度 - 第四款式 - 靠上推广标题
        public static Regex BaiduTop2Title = new Regex(
            @"<a\s+onmousedown="".*?"".*?id=""?aw.*?</a>"
        );
        //百度 - 第四款式 - 靠上推广URL
        public static Regex BaiduTop2DisplayUrl = new Regex(
            @"<font\ssize=['""\s]-1['""\s]\sclass=""EC_surl"".*?>.*?</font>"
        );
        //百度 - 第四款式 - 靠上推广描述
        public static Regex BaiduTop2Description = new Regex(
            @"<p\sclass=""EC_d\sEC_PP"">.*?</p>"
        );

        //百度自然
        public static Regex BaiduNature = new Regex(
            @"<td\s+class=""f""\s+>.*?</td>|<td\s+class=f>.*?</td>"
        );
        /// <summary>
        /// Group 1 captures the inner HTML of an h3 whose class is exactly "t"; the group is lazy,
        /// so it ends at the first &lt;/h3&gt;.
        /// </summary>
        public static Regex BaiduNatureTitle =
            new Regex(@"<h3 class=""t"">(.*?)</h3>");
        /// <summary>
        /// Ends at the first &lt;/span&gt;, so a span nested inside the g span ends the match at
        /// the inner close.
        /// </summary>
        public static Regex BaiduNatureDisplayUrl =
            new Regex(@"<span\sclass=""g"">.*?</span>");
        /// <summary>
        /// Runs from a closing &lt;/h3&gt; to the opening of the next g span, so both tags are part
        /// of the matched text, not only the description between them.
        /// </summary>
        public static Regex BaiduNatureDescription =
            new Regex(@"</h3>.*?<span\sclass=""g"">");
        #endregion

        #region Branding
        //百度fen2keyword
        public static Regex BaiduBrand = new Regex(
            @"<table>.*?<td class=""pd15"">"
        );
        /// <summary>
        /// Requires the quoted size="3"; the lazy body stops at the first &lt;/font&gt;.
        /// </summary>
        public static Regex BaiduBrandTitle = new Regex(
            @"<font\s+size=""3"">.*?</font>"
        );
        /// <summary>
        /// Attributes here are unquoted and the color must be exactly #488048; the Baidu parser
        /// uses this as the display-URL leaf under BaiduBrand.
        /// </summary>
        public static Regex BaiduBrandDisplayUrl = new Regex(
            @"<font\s+size=-1\s+color=#488048>.*?</font>"
        );
        /// <summary>
        /// Ends at the first &lt;br&gt;, not at a closing &lt;/font&gt;.
        /// </summary>
        public static Regex BaiduBrandDescription = new Regex(
            @"<font\s+size=-1>.*?<br>"
        );
        #endregion

        #region 百度移动
        //百度移动 - 高亮
        public static Regex BaiduMobileRedItem = new Regex(
            @"<span class=""ec_keyword"">.*?</span>");
        //目标URL
        public static Regex BaiduMobileDestinationUrl = new Regex(
            @"<a\s+class=""ec_exp_result_title\s+.*?""\s+.*?\s+href=\s*?""?(?<value>[^""<>\s]*)[^<>]*>.*?</a>|<a\s+class=""ec_exp_result_title\s+.*?""\s+href=\s*?""?(?<value>[^""<>\s]*)[^<>]*>.*?</a>|<a\s+class=""ec_ad_title""\s+href=\s*?""?(?<value>[^""<>\s]*)[^<>]*>|<a\s+href=\s*?""?(?<value>[^""]*?)\s*?"">"
        );
        //是否是DeepLink
        public static Regex BaiduMobileDeepLink = new Regex(
            @"<span\sclass=['""\s]ec_xj_icon['""\s]></span>");
        //靠上
        public static Regex BaiduMobileTop = new Regex(
            @"<div[^<]*?class=""ec_resitem\s*((ec_adv_last\s)?ec_wise_pp(\sec_last)?[^""]*?|ec_adv ec_adv1 ec_exp_adv1[^""]*?)""[^>]*?>[.\n\s\S]*?<span\s*class=""ec(_tg|_exp_tip ec_v_icontip|_v_icontip|_exp_m)[^""]*?"">推广</span>[.\n\s\S]*?</div>"
        );
        //靠上标题
        public static Regex BaiduMobileTopTitle = new Regex(
            @"<a\s+class=""ec_exp_result_title ec_exp_result_title_none"".*?>.*?<span\s+class=""ec_phone_icon"">|<a\s+class=""ec_exp_result_title ec_exp_result_title_none"".*?>.*?<div\s+.*?>|<div\s+class=""ec_resitem\s+ec_adv\s+.*?>.*?<div class=""ec_exp_desc"">|<a\s+class=""ec_pp_title""\s+href=.*?>.*?</a>|<a class=""ec_ad_title""\s+href=.*?>.*?</a>"
        );
        //靠上描述
        public static Regex BaiduMobileTopDescription = new Regex(
            @"<div class=""ec_abs\s+ec_exp_abs\s+.*?"">.*?</div>|<div class=""ec_exp_desc"">.*?</div></a>|<div\s+class=""ec_abs ec_exp_abs.*?"">.*?</div>|<div\s+class=""ec_pp_desc"">.*?</div>"
        );
        //靠上URL
        public static Regex BaiduMobileTopDisplayUrl = new Regex(
            @"<span class=""ec_site"">[.\n\s\S]*?</span>"
        );

        //靠下
        public static Regex BaiduMobileBottom = new Regex(
            @"<div class=""ec_resitem[^""]((?!ec_tgsk)[^""])*?ec_wise_im(\s*ec_adv_last)?"">[.\n\s\S]*?<span\s*class=""ec(_tg|_exp_tip ec_v_icontip|_v_icontip|_exp_m)[^""]*?"">推广</span>[.\n\s\S]*?</div>"
        );
        //靠下标题
        public static Regex BaiduMobileBottomTitle = new Regex(
            @"<a\s+class=""ec_exp_result_title ec_exp_result_title_none"".*?>.*?<span\s+class=""ec_phone_icon"">|<div\s+class=""ec_resitem\s+ec_adv\s+.*?>.*?<div class=""ec_exp_desc"">"
        );
        //靠下描述
        public static Regex BaiduMobileBottomDescription = new Regex(
            @"<div class=""ec_abs\s+ec_exp_abs\s+.*?"">.*?</div>|<div class=""ec_exp_desc"">.*?</div></a>"
        );
        //靠下URL
        public static Regex BaiduMobileBottomDisplayUrl = new Regex(
            @"<span class=""ec_site"">[.\n\s\S]*?</span>"
        );

        //靠下广告
        public static Regex BaiduMobileBottomDispalyedAd = new Regex(
            @"<div class=""ec_resitem[^""]*ec_imdown\s+ec_tgsk"">[.\n\s\S]*?<span\sclass=""ec_exp(_m|_tip)"">推广</span>[.\n\s\S]*?</div></div>");
        #endregion

        #region SoGou
        //Sogou - 高亮
        public static Regex SogouRed = new Regex(
            @"<em><!--red_beg-->.*?<!--red_end--></em>"
        );

        //Sogou - 目标URL(Sogou推广、Sogou右侧、Sogou靠上自然)
        public static Regex SogouDestinationUrl = new Regex(
            @"<a\s*href=""(?<value>[^<>]*?)""|<a.*?href=""(?<value>[^<>]*?)"""
        );

        //Sogou右侧
        public static Regex SogouRight = new Regex(
            @"<div\sid=""bdfs0""\sclass=""rb"".*?<cite>.*?</div>"
        );

        //Sogou右侧 - 标题
        public static Regex SogouRightTitle = new Regex(
            @"<h3\sclass=""pt\s"">.*?</h3>"
        );

        //Sogou右侧 - URL
        public static Regex SogouRightDisplayUrl = new Regex(
            @"<cite>.*?</cite>"
        );

        //Sogou右侧 - 描述
        public static Regex SogouRightDescription = new Regex(
            @"<div\sclass=""ft"">.*?</div>"
        );

        //Sogou靠上
        public static Regex SogouLeft = new Regex(
            @"<li[^<]*id=""ad_leftresult_\d""[^<]*>.*?</li>"
        );

        //Sogou靠上 - 标题
        public static Regex SogouLeftTitle = new Regex(
            @"<h3\sclass=""pt\s"".*?</h3>"
        );

        //Sogou靠上 - URL
        public static Regex SogouLeftDisplayUrl = new Regex(
            @"<cite>.*?</cite>"
        );

        //Sogou靠上 - 描述
        public static Regex SogouLeftDescription = new Regex(
            @"</h3>.*?<br/>"
        );

        //Sogou品牌
        public static Regex SogouBrand = new Regex(
            @"<div\sclass=""pz-widget\spz-hd-normal"">.*?</div>"
        );

        //Sogou品牌 - 标题
        public static Regex SogouBrandTitle = new Regex(
            @"<h2\sclass=""pl_title"">.*</h2>"
        );

        //Sogou品牌 - URL
        public static Regex SogouBrandDisplayUrl = new Regex(
            @"<cite>.*?</cite>"
        );

        //Sogou品牌 - 描述
        public static Regex SogouBrandDescription = new Regex(
            @"<td>.*?<p\sclass=""pageinfo"">"
        );

        //Sogou 自然
        public static Regex SogouNature = new Regex(
            @"<div\sclass=""rb""><h3\sclass=""pt""><!--awbg\d-->.*?<div\sclass=""fb"">.*?</div>\s*</div>"
        );

        /// <summary>
        /// The class must be exactly "pt" here, whereas SogouRightTitle and SogouLeftTitle require
        /// "pt" followed by whitespace, so each matches only its own variant.
        /// </summary>
        public static Regex SogouNatureTitle = new Regex(
            @"<h3\sclass=""pt"">.*?</h3>"
        );

        /// <summary>
        /// Unlike the plain &lt;cite&gt; patterns above, this one accepts attributes on the cite
        /// tag.
        /// </summary>
        public static Regex SogouNatureDisplayUrl = new Regex(
            @"<cite.*?>.*?</cite>"
        );

        /// <summary>
        /// The id suffix is a single digit: cacheresult_summary_7 matches, but
        /// cacheresult_summary_12 does not, because a quote must follow the first digit.
        /// </summary>
        public static Regex SogouNatureDescription = new Regex(
            @"<div\sclass=""ft""\sid=""cacheresult_summary_\d"">.*?</div>"
        );
        #endregion

        #region Health
        /// <summary>
        /// Runs from an item div to the first 专家列表&lt;/a&gt;; [^&lt;]*? keeps the opening-tag part
        /// from crossing into another tag. The Baidu parser uses this as its health item pattern.
        /// </summary>
        public static Regex BaiduHealth = new Regex(
            @"<div class=""ecl-health-ad-pagelist-item[^<]*?>.*?专家列表</a>"
        );
        /// <summary>
        /// Matches the pagelist-name list item up to its first &lt;/li&gt;; BaiduHealthDisplay uses
        /// the identical pattern, so both return the same text.
        /// </summary>
        public static Regex BaiduHealthTitle = new Regex(
            @"<li class=""pagelist-name"">.*?</li>"
        );
        /// <summary>
        /// Lazy up to the first &lt;/div&gt; after the pagelist-creative opening tag.
        /// </summary>
        public static Regex BaiduHealthDescription = new Regex(
            @"<div\s+class=""pagelist-creative"">.*?</div>"
        );
        public static Regex BaiduHealthDisplay = new Regex(
            @"<li class=""pagelist-name"">.*?</li>"
        );
        /// <summary>
        /// In the verbatim string, """"? reaches the regex as ""?, meaning one required quote and
        /// then an optional second one. The value group lazily takes everything up to the next
        /// "&gt;". For &lt;li class="pagelist-name"&gt;&lt;a href="/d/1"&gt;, value is /d/1.
        /// </summary>
        public static Regex BaiduHealthDestinationURL = new Regex(
            @"<li\s+class=""pagelist-name""><a\s+href=\s*?""""?(?<value>[^<>]*?)"">"
        );
        #endregion

    }
}
