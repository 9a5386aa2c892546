/*
 * Entity describing whether a download file has been generated, where it is and its MD5 text.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    public   class NativeDownloadFileState:BaseNative
    {
        public string isGenerated { get; set; }

        public string filePath { get; set; }

        public string fileMd5 { get; set; }
    }
}
