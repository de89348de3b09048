/*
 * Registers serializers for five enum types from the NewTek.NDIlib namespace with the Stride
 * serialization system. Class attributes name each enum's global serializer for the Default
 * profile. The initializer method builds a matching table of entries, each keyed by a fixed
 * ObjectId, and hands it to the serializer factory. It then registers the assembly under the name
 * engine.
 */
using System.Reflection;
using Xenko.Core;
using Stride.Core;
using Stride.Core.Serialization;
using Stride.Core.Storage;
using Stride.Core.Serialization.Serializers;
using Stride.Core.Reflection;
using NewTek.NDIlib;

namespace Xenko.Core.DataSerializers
{
    [DataSerializerGlobal(typeof(EnumSerializer<recv_bandwidth_e>), typeof(recv_bandwidth_e), Profile = "Default")]
    [DataSerializerGlobal(typeof(EnumSerializer<recv_color_format_e>), typeof(recv_color_format_e), Profile = "Default")]
    [DataSerializerGlobal(typeof(EnumSerializer<frame_type_e>), typeof(frame_type_e), Profile = "Default")]
    [DataSerializerGlobal(typeof(EnumSerializer<FourCC_type_e>), typeof(FourCC_type_e), Profile = "Default")]
    [DataSerializerGlobal(typeof(EnumSerializer<frame_format_type_e>), typeof(frame_format_type_e), Profile = "Default")]
    public static class NDILibDotNet2_VLSerializerFactory
    {
        [ModuleInitializer(-1000)]        
        internal static void Initialize()
        {
            // The assembly is taken from this class's own type, so the entries and registration
            // apply to the assembly containing this factory.
            var assemblySerializers = new AssemblySerializers(typeof(NDILibDotNet2_VLSerializerFactory).GetTypeInfo().Assembly);
            // Lists the same five type and serializer pairs as the class attributes above, each
            // paired with its fixed ObjectId.
            assemblySerializers.Profiles["Default"] = new AssemblySerializersPerProfile
                {                    
                    { new AssemblySerializerEntry(new ObjectId(2351993366,1054487726,1170573625,3306873955), typeof(recv_bandwidth_e), typeof(EnumSerializer<recv_bandwidth_e>)) },                    
                    { new AssemblySerializerEntry(new ObjectId(1520202460,3952368441,1276113614,3751091081), typeof(recv_color_format_e), typeof(EnumSerializer<recv_color_format_e>)) },                    
                    { new AssemblySerializerEntry(new ObjectId(1997713244,1298929284,657027805,2166708137), typeof(frame_type_e), typeof(EnumSerializer<frame_type_e>)) },                    
                    { new AssemblySerializerEntry(new ObjectId(3818865173,2533535698,3552087766,1876275117), typeof(FourCC_type_e), typeof(EnumSerializer<FourCC_type_e>)) },                    
                    { new AssemblySerializerEntry(new ObjectId(2756925566,3781124311,3204621043,877517849), typeof(frame_format_type_e), typeof(EnumSerializer<frame_format_type_e>)) }                    
                };
            // The factory is called only after the Default profile table is filled, so it receives
            // every entry at once.
            DataSerializerFactory.RegisterSerializationAssembly(assemblySerializers);
            // The same assembly is found again through this class's type info.
            AssemblyRegistry.Register(typeof(NDILibDotNet2_VLSerializerFactory).GetTypeInfo().Assembly, "engine");
        }
    }
}
