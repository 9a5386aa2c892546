/*
 * Four regions numbered 1 to 4, with names written in Chinese.
 */
namespace VeldaBex.Hosting.AutoPositionModel
{
    public enum Area
    {
        北京 = 1,
        上海 = 2,
        深圳 = 3,
        江苏 = 4,

    }
}
