/*
 * Crawl kinds for Baidu (0, 1) and Google (3, 4); 2 is unassigned.
 */
namespace VeldaBex.Hosting.Craweler
{
    public enum CrawlerType
    {
        BaiDuPostition = 0,
        BaiDuRankingList = 1,
        GooglePostition = 3,
        GoogleRankingList = 4
    }
}
