/*
 * Steps an HSLColor to the next color in a sequence, like an odometer. Hue counts down first; each
 * time a component would drop below its minimum, it resets to its maximum and the next component
 * counts down. The return value tells whether a new color was produced.
 */
namespace VeldaBex.Search.Presentation
{
    public static class HSLColorExtension
    {
        /// <summary>
        /// 取得下一个颜色，主要是用来绘制分组颜色的，默认步径是20
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static bool GetNextHSLColor(this HSLColor color)
        {
            // Uses a step of 20, maxima of 240 and minima of 0 for all three components.
            return GetNextHSLColor(color, 20,240,240,240);
        }
        public static bool GetNextHSLColor(this HSLColor color,double step,double maxHue,double maxSaturation,double maxLuminosity)
        {
            return GetNextHSLColor(color, 0, maxHue, step, 0, maxSaturation, step, 0, maxLuminosity, step);
        }
        public static bool GetNextHSLColor(this HSLColor color, double minHue, double maxHue, double hueStep, double minSaturation, double maxSaturation, double saturationStep, double minLuminosity, double maxLuminosity, double luminosityStep)
        {
            double h = color.Hue;
            h -= hueStep;
            if (h >= minHue)
            {
                color.Hue = h;
                return true;
            }
            // Hue wraps to its maximum before saturation steps. With the defaults, hue 10 becomes
            // 240 and saturation 240 becomes 220.
            color.Hue = maxHue;
            double s = color.Saturation;
            s -= saturationStep;
            if (s >= minSaturation)
            {
                color.Saturation = s;
                return true;
            }
            color.Saturation = maxSaturation;
            double l = color.Luminosity;
            l -= luminosityStep;
            if (l >= minLuminosity)
            {
                color.Luminosity = l;
                return true;
            }
            // All three components are exhausted: hue and saturation have been reset to their
            // maxima and luminosity is left unchanged.
            return false;
        }
    }
}
