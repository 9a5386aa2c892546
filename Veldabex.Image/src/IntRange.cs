/*
 * An integer interval with inclusive bounds, used to test whether a single value or a whole range
 * lies within it.
 */
namespace Veldabex.Image
{
    public class IntRange
    {
        private int max;
        private int min;
        public IntRange(int min, int max)
        {
            Max = max;
            Min = min;
        }
        public int Length
        {
            // This is Max minus Min, so 3..7 gives 4 even though the interval holds five values.
            get { return Max - Min; }
        }
        public int Max { get => max; set => max = value; }
        public int Min { get => min; set => min = value; }
        public bool IsInside(int x)
        {
            return x >= Min && x <= Max;
        }
        public bool IsInside(IntRange range)
        {
            return range.Min >= Min && range.Max <= Max;
        }
    }
}
