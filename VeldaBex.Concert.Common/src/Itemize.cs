namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Item and text
    /// </summary>
    /// <typeparam name="TItem">Item type</typeparam>
    public class Itemize<TItem>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="item">Item</param>
        public Itemize(TItem item)
            : this(item, null)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="item">Item</param>
        /// <param name="text">Text</param>
        public Itemize(TItem item, string text)
        {
            // Item can only be set here, so it stays fixed for lookups by item; Text and Tag
            // remain writable.
            Item = item;
            Text = text;
        }
        /// <summary>
        /// Item
        /// </summary>
        public TItem Item { get; private set; }

        /// <summary>
        /// Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Tag
        /// </summary>
        public object Tag { get; set; }
    }
}
