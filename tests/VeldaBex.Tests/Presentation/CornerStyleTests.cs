using System.IO;
using System.Text;
using System.Xml;
using VeldaBex.Search.Presentation;
using Xunit;

namespace VeldaBex.Tests.Presentation
{
    public class CornerStyleTests
    {
        [Fact]
        public void StyleWrittenWithoutIndentLoadsBackWhole()
        {
            var style = new CornerStyle { CornerRadius = 3, CornerParts = CornerParts.All, HasShadow = true };
            var text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                style.WriteToXml(writer);
            }

            CornerStyle loaded;
            using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString())))
            {
                reader.MoveToContent();
                loaded = CornerStyle.LoadFromXml(reader);
            }

            Assert.Equal(3, loaded.CornerRadius);
            Assert.Equal(CornerParts.All, loaded.CornerParts);
            Assert.True(loaded.HasShadow);
        }
    }
}
