namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// A colour given as hue, saturation and luminosity. It is a class, so the HSLColorExtension
    /// steps change the caller's instance.
    /// </summary>
    public class HSLColor
    {
        public double Hue { get; set; }

        public double Saturation { get; set; }

        public double Luminosity { get; set; }
    }
}
