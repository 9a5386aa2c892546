// Stand-in for DevExpress.LookAndFeel (commercial, not available): look-and-feel settings kept as plain properties.
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public partial class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        public UserLookAndFeel() { UseDefaultLookAndFeel = true; Style = LookAndFeelStyle.Skin; }
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }
}
