using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// Holds the one theme that every themed control reads its named styles and images from.
    /// </summary>
    public sealed class ThemeService
    {
        private static readonly ThemeService defaultService = new ThemeService();

        private Theme theme;

        private ThemeService()
        {
            IncludeDefaultStyles = true;
        }

        public static ThemeService Default
        {
            get { return defaultService; }
        }

        /// <summary>
        /// Whether the library's own styles belong in the theme. This assembly ships no style
        /// table, so the theme holds only the styles that the application adds.
        /// </summary>
        public bool IncludeDefaultStyles { get; set; }

        public Theme Theme
        {
            get
            {
                if (theme == null)
                {
                    lock (this)
                    {
                        if (theme == null)
                        {
                            theme = new Theme();
                        }
                    }
                }
                return theme;
            }
        }

        public T GetStyle<T>(string name)
            where T : IStyle
        {
            return Theme.GetStyle<T>(name);
        }
    }
}
