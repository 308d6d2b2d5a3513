/*
 * Serialises a BIMFormatException with BinaryFormatter into a memory stream and reads it back. It
 * checks that the copy keeps its message and a BIMMessage with the BIM305 id and the same text.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.IFC.Import.Tests
{
    public class BIMExceptionTests
    {
        [Fact]
        public void AFormatExceptionKeepsItsMessageThroughSerialization()
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, new BIMFormatException("space type 'space not found'"));
                // The stream is rewound, so Deserialize reads from the start of what Serialize
                // wrote.
                stream.Position = 0;
                var copy = Assert.IsType<BIMFormatException>(formatter.Deserialize(stream));

                Assert.Equal("space type 'space not found'", copy.Message);
                Assert.Equal(BIMMessage.IdString.BIM305, copy.BIMMessage.Id);
                Assert.Equal("space type 'space not found'", copy.BIMMessage.Message);
            }
        }
    }
}
