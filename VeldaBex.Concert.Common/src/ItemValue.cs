namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Item-value pair
    /// </summary>
    /// <typeparam name="TItem">Item type</typeparam>
    /// <typeparam name="TValue">Value type</typeparam>
    public class ItemValue<TItem, TValue>: Itemize<TItem>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ItemValue(TItem item, TValue value)
            : this(item, null, value)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public ItemValue(TItem item, string text)
            :this(item, text, default(TValue))
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="value">Value</param>
        public ItemValue(TItem item, string text, TValue value)
            :base(item, text)
        {
            // Built through the item-only constructor chain, Text stays null; through the text
            // constructor, Value is default(TValue), for example 0 for double.
            Value = value;
        }
        /// <summary>
        /// Value
        /// </summary>
        public TValue Value { get; set; }
    }
}
