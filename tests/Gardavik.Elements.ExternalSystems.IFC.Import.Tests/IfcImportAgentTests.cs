using System.Collections.Specialized;
using System.IO;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.IFC.Import.Tests
{
    public class IfcImportAgentTests
    {
        [Fact]
        public void OpenFileReportsAnUnknownErrorWhenTheBimLibraryIsMissing()
        {
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "CommonDataFolder", Path.GetTempPath() } }));
            var file = Path.Combine(Path.GetTempPath(), "house.ifc");
            File.WriteAllText(file, "ISO-10303-21;\nEND-ISO-10303-21;\n");
            using (var agent = new Agent { DoSubfaceImport = true, EnableStitching = true, DoMergeColumns = false, Epsilon = 0.001 })
            {
                Assert.False(agent.OpenFile(file));

                var message = Assert.Single(agent.Messages);
                Assert.Equal(BIMMessage.IdString.BIM000, message.Id);
                Assert.Equal(BIMMessage.LevelTypes.Error, message.Level);
                Assert.StartsWith("Onbekende fout: ", message.Message);
                Assert.Equal(0L, agent.Model.ModelId);
            }
            File.Delete(file);
        }

        [Fact]
        public void HexValuesAreReadAsLittleEndianBitsAndBadOnesRaiseABimFormatException()
        {
            Assert.Equal(1.0, Agent.HexStringToDouble("0x3FF0000000000000"));
            Assert.Equal(258L, Agent.HexStringToInt64("0x0000000000000102"));

            var exception = Assert.Throws<BIMFormatException>(() => Agent.HexStringToDouble("0x3FF0"));
            Assert.Equal(BIMMessage.IdString.BIM305, exception.BIMMessage.Id);
            Assert.Equal("Error formatting hexvalue to double: 0x3FF0", exception.BIMMessage.Message);
        }
    }
}
