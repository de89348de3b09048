/*
 * Checks that the five enums round-trip through the binary serializer, typed and boxed, that their
 * assembly is found under "engine", and that its marker and factory types appear once each. Writer
 * and reader share one stream, so reads must match the writes' order and types.
 */
using System.IO;
using System.Linq;
using NewTek.NDIlib;
using Stride.Core.Reflection;
using Stride.Core.Serialization;
using Xunit;

namespace Tests
{
    // The assembly's module initializer registers everything when it loads; the tests never call Initialize.
    public class SerializerFactoryTests
    {
        [Fact]
        public void FiveEnumsRoundTripTypedAndBoxed()
        {
            var stream = new MemoryStream();
            var writer = new BinarySerializationWriter(stream);
            writer.Write((recv_bandwidth_e)7);
            // A negative value checks that the sign survives.
            writer.Write((recv_color_format_e)(-2));
            writer.Write((frame_type_e)3);
            writer.Write((FourCC_type_e)0x59565955);
            writer.Write((frame_format_type_e)1);
            object boxed = (frame_type_e)100;
            // The boxed write must carry its type, since the read starts from null.
            writer.SerializeExtended(ref boxed, ArchiveMode.Serialize);

            // Without rewinding, reading would start at the end of the stream.
            stream.Position = 0;
            var reader = new BinarySerializationReader(stream);
            Assert.Equal((recv_bandwidth_e)7, reader.Read<recv_bandwidth_e>());
            Assert.Equal((recv_color_format_e)(-2), reader.Read<recv_color_format_e>());
            Assert.Equal((frame_type_e)3, reader.Read<frame_type_e>());
            Assert.Equal((FourCC_type_e)0x59565955, reader.Read<FourCC_type_e>());
            Assert.Equal((frame_format_type_e)1, reader.Read<frame_format_type_e>());
            object read = null;
            reader.SerializeExtended(ref read, ArchiveMode.Deserialize);
            Assert.Equal((frame_type_e)100, read);
        }

        [Fact]
        public void AssemblyIsRegisteredUnderEngine()
        {
            Assert.Contains(typeof(frame_type_e).Assembly, AssemblyRegistry.Find("engine"));
        }

        [Fact]
        public void AssemblyIsNotProcessedASecondTime()
        {
            var names = typeof(frame_type_e).Assembly.GetTypes().Select(t => t.FullName).ToList();
            // A second processing pass would add a duplicate match.
            Assert.Equal(new[] { "Xenko.Core.AssemblyProcessedAttribute" }, names.Where(n => n.EndsWith(".AssemblyProcessedAttribute")));
            Assert.Equal(new[] { "Xenko.Core.DataSerializers.NDILibDotNet2_VLSerializerFactory" }, names.Where(n => n.EndsWith("SerializerFactory")));
        }
    }
}
