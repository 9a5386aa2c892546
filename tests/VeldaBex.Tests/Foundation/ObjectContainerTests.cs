using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using VeldaBex.ObjectContainer;
using VeldaBex.ObjectContainer.Configuration;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class ObjectContainerTests
    {
        private const string Head = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""objectContainer"" type=""VeldaBex.ObjectContainer.Configuration.SectionConfigurator, VeldaBex.ObjectContainer"" />
  </configSections>
  <objectContainer>
    <mappings>
";
        private const string Tail = @"    </mappings>
  </objectContainer>
</configuration>";

        private static SectionConfigurator LoadSection(string mappings)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(file, Head + mappings + Tail);
            try
            {
                var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
                var configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                return (SectionConfigurator)configuration.GetSection("objectContainer");
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ContainerFilledFromSectionServesDefaultAndNamedMappings()
        {
            var container = new ObjectContainer.ObjectContainer(LoadSection(
                @"<add from=""System.Collections.IList"" to=""System.Collections.ArrayList"" />
                  <add from=""System.Collections.IList"" to=""System.Collections.Specialized.StringCollection, System"" name=""strings"" />"));

            IList list = container.Get<IList>();
            Assert.IsType<ArrayList>(list);
            Assert.Same(list, container.Get<IList>());
            Assert.IsType<StringCollection>(container.Get<IList>("STRINGS"));
        }

        [Fact]
        public void UnknownNameThrowsMissingMappingWithResourceText()
        {
            var container = new ObjectContainer.ObjectContainer(LoadSection(
                @"<add from=""System.Collections.IList"" to=""System.Collections.ArrayList"" />"));

            var ex = Assert.Throws<MissingMappingException>(() => container.Get<IList>("other"));
            Assert.Equal("No mapping was found for [System.Collections.IList]", ex.Message);
        }

        [Fact]
        public void MappingToUnassignableTypeIsRejectedWhenApplied()
        {
            var section = LoadSection(@"<add from=""System.Collections.IList"" to=""System.String"" />");

            var ex = Assert.Throws<IncompatibleTypesException>(() => new ObjectContainer.ObjectContainer(section));
            Assert.Equal("[System.String] is not assignable to [System.Collections.IList]", ex.Message);
        }
    }
}
