namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Region targets by name, with their API region codes (the ApiRegion column of the online
    /// provider's RegionMapping table). 全部地域 is the single value that stands for every region.
    /// </summary>
    public enum RegionTarget
    {
        北京 = 1000,

        天津 = 3000,

        河北 = 13000,

        山西 = 26000,

        内蒙古 = 22000,

        辽宁 = 21000,

        吉林 = 18000,

        黑龙江 = 15000,

        上海 = 2000,

        江苏 = 19000,

        浙江 = 32000,

        安徽 = 9000,

        福建 = 5000,

        江西 = 20000,

        山东 = 25000,

        河南 = 14000,

        湖北 = 16000,

        湖南 = 17000,

        广东 = 4000,

        海南 = 8000,

        广西 = 12000,

        重庆 = 33000,

        四川 = 28000,

        贵州 = 10000,

        云南 = 31000,

        西藏 = 29000,

        陕西 = 27000,

        甘肃 = 11000,

        青海 = 24000,

        宁夏 = 23000,

        新疆 = 30000,

        香港 = 34000,

        澳门 = 36000,

        台湾 = 35000,

        日本 = 200000,

        其他国家 = 300000,

        全部地域 = 9999999
    }
}
