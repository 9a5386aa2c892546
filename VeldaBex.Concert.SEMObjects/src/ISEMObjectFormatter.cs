namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// A formatter registered in SEMObjectFormatter under Type@BindingObjectType; it writes an
    /// object through a WriterWrapper and reads one back through a ReaderWrapper.
    /// </summary>
    public interface ISEMObjectFormatter
    {
        SEMObjectDetailType BindingObjectType { get; }

        string Type { get; }

        void Serialize(SEMObjectBase semObject, WriterWrapper writerProvider);

        SEMObjectBase Deserialize(ReaderWrapper readerProvider);
    }
}
