/*
 * Holds one IntRange per color channel, one each for blue, green and red; the class only stores
 * these ranges and does no filtering itself.
 */
namespace Veldabex.Image
{
    public class ColorFiltering
    {
        private IntRange blue;
        private IntRange green;
        private IntRange red;
        public IntRange Blue { get => blue; set => blue = value; }
        public IntRange Green { get => green; set => green = value; }
        public IntRange Red { get => red; set => red = value; }
    }
}
