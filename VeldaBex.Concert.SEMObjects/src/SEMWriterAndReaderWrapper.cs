/*
 * Abstract holders that keep an untyped writer or reader object for subclasses. Each class has a
 * static Create<T> that wraps a typed instance in the matching generic wrapper. The stored
 * instance is readable only through a protected property and cannot be replaced once constructed.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public abstract class WriterWrapper
    {
        private object writerInstance;

        public WriterWrapper(object writer)
        {
            this.writerInstance = writer;
        }

        protected object WriterInstance
        {
            get { return this.writerInstance; }
        }

        public static WriterWrapper<T> Create<T>(T writer)
        {
            return new WriterWrapper<T>(writer);
        }
    }

    public abstract class ReaderWrapper
    {
        private object readerInstance;

        public ReaderWrapper(object reader)
        {
            this.readerInstance = reader;
        }

        protected object ReaderInstance
        {
            get { return this.readerInstance; }
        }

        public static ReaderWrapper<T> Create<T>(T reader)
        {
            return new ReaderWrapper<T>(reader);
        }
    }
}
