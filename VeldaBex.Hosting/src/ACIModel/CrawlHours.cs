namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// Each member's value equals its hour of the day, so a cast to int gives the hour directly.
    /// For example, (int)Hour_13 is 13, which means 13:00. Valid values run from 0 to 23 only, with
    /// no member for 24. An hour number can be turned into a member by casting, but values outside
    /// 0 to 23 would still cast without error, so range-check them first. Do not renumber the
    /// members, since callers rely on the value matching the hour.
    /// </summary>
    public enum CrawlHours
    {
        /// <summary>
        /// 00:00
        /// </summary>
        Hour_0 = 0,
        /// <summary>
        /// 01:00
        /// </summary>
        Hour_1 = 1,
        /// <summary>
        /// 02:00
        /// </summary>
        Hour_2 = 2,
        /// <summary>
        /// 03:00
        /// </summary>
        Hour_3 = 3,
        /// <summary>
        /// 04:00
        /// </summary>
        Hour_4 = 4,
        /// <summary>
        /// 05:00
        /// </summary>
        Hour_5 = 5,
        /// <summary>
        /// 06:00
        /// </summary>
        Hour_6 = 6,
        /// <summary>
        /// 07:00
        /// </summary>
        Hour_7 = 7,
        /// <summary>
        /// 08:00
        /// </summary>
        Hour_8 = 8,
        /// <summary>
        /// 09:00
        /// </summary>
        Hour_9 = 9,
        /// <summary>
        /// 10:00
        /// </summary>
        Hour_10 = 10,
        /// <summary>
        /// 11:00
        /// </summary>
        Hour_11 = 11,
        /// <summary>
        /// 12:00
        /// </summary>
        Hour_12 = 12,
        /// <summary>
        /// 13:00
        /// </summary>
        Hour_13 = 13,
        /// <summary>
        /// 14:00
        /// </summary>
        Hour_14 = 14,
        /// <summary>
        /// 15:00
        /// </summary>
        Hour_15 = 15,
        /// <summary>
        /// 16:00
        /// </summary>
        Hour_16 = 16,
        /// <summary>
        /// 17:00
        /// </summary>
        Hour_17 = 17,
        /// <summary>
        /// 18:00
        /// </summary>
        Hour_18 = 18,
        /// <summary>
        /// 19:00
        /// </summary>
        Hour_19 = 19,
        /// <summary>
        /// 20:00
        /// </summary>
        Hour_20 = 20,
        /// <summary>
        /// 21:00
        /// </summary>
        Hour_21 = 21,
        /// <summary>
        /// 22:00
        /// </summary>
        Hour_22 = 22,
        /// <summary>
        /// 23:00
        /// </summary>
        Hour_23 = 23
    }
}
