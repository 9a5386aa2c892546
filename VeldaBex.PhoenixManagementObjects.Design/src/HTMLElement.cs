/*
 * Provides fixed HTML tag strings as constants to be joined into HTML text. They come as opening
 * and closing pairs for document, head, style, body, label, list, link, table, font and div, plus
 * a self-closing line break.
 */
namespace VeldaBex.PhoenixManagementObjects.Design
{
    public static class HTMLElement
    {
        public const string HTMLBegin = "<html>";
        public const string HeadBegin = "<head>";
        public const string StyleBegin = "<style>";
        /// <summary>
        /// Same as StyleBegin but with the text/css type attribute; both are closed by StyleEnd.
        /// </summary>
        public const string CssStyleBegin = "<style type='text/css'>";
        public const string BodyBegin = "<body>";
        public const string HTMLEnd = "</html>";
        public const string HeadEnd = "</head>";
        public const string StyleEnd = "</style>";
        public const string BodyEnd = "</body>";

        public const string LabelBegin = "<label>";
        public const string LabelEnd = "</label>";
        public const string UlBegin = "<ul>";
        public const string UlEnd = "</ul>";
        public const string LiBegin = "<li>";
        public const string LiEnd = "</li>";
        public const string ABegin = "<a>";
        public const string AEnd = "</a>";
        public const string TRBegin = "<tr>";
        public const string TREnd = "</tr>";
        public const string TDBegin = "<td>";
        public const string TDEnd = "</td>";
        public const string TableBegin = "<table>";
        public const string TableEnd = "</table>";
        public const string FontBegin = "<font>";
        public const string FontEnd = "</font>";
        public const string DivBegin = "<div>";
        public const string DivEnd = "</div>";

        /// <summary>
        /// Self-closing, so it has no matching End constant.
        /// </summary>
        public const string Br = "<br />";
    }
}
