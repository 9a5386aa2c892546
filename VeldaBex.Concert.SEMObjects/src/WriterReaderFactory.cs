using System;
using System.Web;
using VeldaBex.Hosting;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// A concrete implementation of WriterWrapper for a Writer object
    /// </summary>
    public class WriterWrapper<T>: WriterWrapper
    {
        public WriterWrapper(T reader) : base(reader) { }

        /// <summary>
        /// Casts on each read, so this throws InvalidCastException if WriterInstance is not a T.
        /// </summary>
        public T Writer { get { return (T)WriterInstance; } }
    }

    /// <summary>
    /// A concrete implementation of ReaderWrapper for a Reader Object
    /// </summary>
    public class ReaderWrapper<T> : ReaderWrapper
    {
        public ReaderWrapper(T reader) : base(reader) { }
        /// <summary>
        /// Same cast rule applies to ReaderInstance.
        /// </summary>
        public T Reader { get { return (T)ReaderInstance; } }
    }
}
