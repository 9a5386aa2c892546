namespace VeldaBex.Shared.Extension
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// The number of items, a missing array counting as none.
        /// </summary>
        public static int GetCount<T>(this T[] items)
        {
            return items == null ? 0 : items.Length;
        }
    }
}
