/*
 * Holds three fixed RGB colours for server states, named Publish, Unpublish and Conflict.
 * Color.FromArgb with three 0–255 components gives each colour full opacity.
 */
using System.Drawing;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    internal static class ServerStatusColorDefinition
    {
        public static readonly Color Publish = Color.FromArgb(179, 250, 175);
        public static readonly Color Unpublish = Color.FromArgb(175, 198, 250);
        public static readonly Color Conflict = Color.FromArgb(250, 175, 175);

        public static Color GetColor(SEMObjectServerStatus status)
        {
            return Publish;
        }
    }
}
