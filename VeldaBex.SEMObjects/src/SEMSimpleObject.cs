using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// 简单对象，该对象记录了对象详细类型和对象ID，供GetSEMObjects使用。
    /// </summary>
    public class SEMSimpleObject
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">简单对象的ID</param>
        public SEMSimpleObject(long id)
        {
            // ObjectDetailType keeps its enum default here, so callers that need the search engine
            // or object type should use the two-argument constructor.
            this.ID = id;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">简单对象的ID</param>
        /// <param name="objectDetailType">简单对象的详细类型，该对象记录了SE种类和SEM类型，参看<see cref="SEMObjectDetailType" /> 类型说明</param>
        public SEMSimpleObject(long id, SEMObjectDetailType objectDetailType)
        {
            this.ID = id;
            this.ObjectDetailType = objectDetailType;
        }

        /// <summary>
        /// Detail type packs the search engine and the object type into one number; see
        /// SEMObjectStatusHelper for the encoding.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType { get; set; }

        public long ID { get; set; }
    }
}
