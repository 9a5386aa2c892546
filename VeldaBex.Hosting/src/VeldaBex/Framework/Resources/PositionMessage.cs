using System.Globalization;
using System.Resources;

namespace VeldaBex.Framework.Resources
{
    /// <summary>
    /// Display texts of ad positions, read from the VeldaBex.Framework.Resources.PositionMessage
    /// resources.
    /// </summary>
    public static class PositionMessage
    {
        private static ResourceManager resourceManager = new ResourceManager(typeof(PositionMessage).FullName, typeof(PositionMessage).Assembly);

        /// <summary>
        /// Name of the rank-th position on the left side.
        /// </summary>
        public static string Position_Left_Name(string rank)
        {
            return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString("Position_Left_Name"), rank);
        }

        /// <summary>
        /// Name of the rank-th position on the right side.
        /// </summary>
        public static string Position_Right_Name(string rank)
        {
            return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString("Position_Right_Name"), rank);
        }

        public static string NoImpressions
        {
            get { return resourceManager.GetString("NoImpressions"); }
        }
    }
}
