using System;
using System.IO;
using System.Text;
using Xunit;
using Manager = VeldaBex.Concert.StringManager.StringManager;

namespace VeldaBex.Tests.Presentation
{
    [Collection("StringManager")]
    public class StringLookupTests : IDisposable
    {
        /// <summary>
        /// Base\Business\Common holds "Loading"; Base\Business holds "Saving".
        /// </summary>
        private static StringTable BusinessTable()
        {
            return new StringTable()
                .Int(1)
                .Section("Base", 0, 1)
                    .Section("Business", 1, 1)
                        .Item("Saving", "正在保存")
                        .Section("Common", 1, 0)
                            .Item("Loading", "正在加载");
        }

        public void Dispose()
        {
            Manager.Current.Load(StringTable.Empty());
            Manager.LoadDefault(StringTable.Empty());
        }

        [Fact]
        public void LanguageFileServesCommonStrings()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, BusinessTable().ToArray());
            try
            {
                Manager.Current.Load(file);
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Equal("正在加载", Concert.StringManagement.Common.SR.GetString("Loading"));
        }

        [Fact]
        public void KeyMissingInItsSectionIsTakenFromTheParentSection()
        {
            Manager.Current.Load(BusinessTable().ToStream());

            Assert.Equal("正在保存", Concert.StringManagement.Common.SR.GetString("Saving"));
        }

        [Fact]
        public void KeyMissingInCurrentLanguageComesFromDefault()
        {
            Manager.Current.Load(StringTable.Empty());
            Manager.LoadDefault(BusinessTable().ToStream());

            Assert.Equal("正在加载", Concert.StringManagement.Common.SR.GetString("Loading"));
        }

        [Fact]
        public void TruncatedTableIsRejected()
        {
            var table = new StringTable().Int(1).Int(40).Str("Base");

            Assert.Throws<EndOfStreamException>(() => Manager.Current.Load(table.ToStream()));
        }
    }

    /// <summary>
    /// Writes string tables in the StringManager file layout: big-endian 32-bit counts and
    /// length-prefixed UTF-16LE strings; a section is its name, item count, section count, items,
    /// then sub sections.
    /// </summary>
    internal sealed class StringTable
    {
        private readonly MemoryStream stream = new MemoryStream();

        public StringTable Int(int value)
        {
            stream.WriteByte((byte)(value >> 24));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
            return this;
        }

        public StringTable Str(string value)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(value);
            Int(bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
            return this;
        }

        public StringTable Section(string name, int items, int sections)
        {
            return Str(name).Int(items).Int(sections);
        }

        public StringTable Item(string name, string value)
        {
            return Str(name).Str(value);
        }

        public MemoryStream ToStream()
        {
            return new MemoryStream(stream.ToArray());
        }

        public byte[] ToArray()
        {
            return stream.ToArray();
        }

        /// <summary>
        /// A table with no sections, to reset the shared managers between tests.
        /// </summary>
        public static MemoryStream Empty()
        {
            return new StringTable().Int(0).ToStream();
        }
    }
}
