#:project src/NDILibDotNet2_VL.csproj
// Writes each number given as a frame_type_e through the engine's serializer, typed and boxed, and reads them back.
using System;
using System.IO;
using NewTek.NDIlib;
using Stride.Core.Reflection;
using Stride.Core.Serialization;

var stream = new MemoryStream();
var writer = new BinarySerializationWriter(stream);
foreach (var arg in args)
{
    var value = (frame_type_e)int.Parse(arg);
    object boxed = value;
    writer.Write(value);
    writer.SerializeExtended(ref boxed, ArchiveMode.Serialize);
}

stream.Position = 0;
var reader = new BinarySerializationReader(stream);
foreach (var _ in args)
{
    var typed = reader.Read<frame_type_e>();
    object boxed = null!;
    reader.SerializeExtended(ref boxed, ArchiveMode.Deserialize);
    Console.WriteLine($"typed: {(int)typed}, boxed: {(int)(frame_type_e)boxed}");
}

foreach (var assembly in AssemblyRegistry.Find("engine"))
    Console.WriteLine($"engine: {assembly.GetName().Name}");
