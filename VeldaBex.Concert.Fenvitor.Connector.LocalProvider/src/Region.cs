/*
 * Pairs a name with an integer parent id, both set by the constructor and writable afterwards.
 */
namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    internal class Region
    {
        public string Name { get; set; }
        public int ParentId { get; set; }

        /// <summary>
        /// Stores both arguments without checks, so a null name or any parent id is kept.
        /// </summary>
        public Region(string name, int parentId)
        {
            this.Name = name;
            this.ParentId = parentId;
        }
    }
}
