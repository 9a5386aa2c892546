/*
 * Abstract marker base that adds nothing to SEMObjectFormatterFile.
 */
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract class SEMGoogleFormatterFile : SEMObjectFormatterFile
    {
    }
}
