/*
 * Each slot is its own bit, so slot sets combine with bitwise OR: Promotion_1 | Right_2 is 16385.
 */
namespace VeldaBex.Hosting.AutoPositionModel
{
    public enum Positions
    {
        Promotion_1 = 1,
        Promotion_2 = 2,
        Promotion_3 = 4,
        Promotion_4 = 8,
        Promotion_5 = 16,
        Promotion_6 = 32,
        Promotion_7 = 64,
        Promotion_8 = 128,
        Promotion_9 = 256,
        Promotion_10 = 512,
        /// <summary>
        /// Right slots start at bit 13, so bits 10 to 12 stay unused.
        /// </summary>
        Right_1 = 8192,
        Right_2 = 16384,
        Right_3 = 32768,
        Right_4 = 65536,
        Right_5 = 131072,
        Right_6 = 262144,
        Right_7 = 524288,
        Right_8 = 1048576,
    }
}
