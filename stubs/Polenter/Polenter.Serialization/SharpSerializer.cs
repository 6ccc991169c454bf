// Stand-in for Polenter SharpSerializer: the constructors, Serialize(object, Stream) and Deserialize(Stream) that 011's
// CollaborationViewModel calls, and the binary settings' type name converter it gives. The object's public read/write
// properties are handed on to System.Text.Json; the type name goes in front of them, so Deserialize gives back an object of
// the type that was written, as the type name converter finds it (null when the converter finds no type for the name).
using System;
using System.IO;
using System.Text;
using System.Text.Json;
using Polenter.Serialization.Advanced;
using Polenter.Serialization.Advanced.Serializing;

namespace Polenter.Serialization
{
    public class SharpSerializer
    {
        private readonly ITypeNameConverter typeNameConverter = new TypeNameConverter();

        /// <param name="binarySerialization">Only the binary form is written here (the one the callers ask for).</param>
        public SharpSerializer(bool binarySerialization)
        {
            if (!binarySerialization)
                throw new NotSupportedException("Only the binary form of SharpSerializer is provided by this stand-in.");
        }

        public SharpSerializer(SharpSerializerBinarySettings settings)
        {
            if (settings.AdvancedSettings.TypeNameConverter != null)
                typeNameConverter = settings.AdvancedSettings.TypeNameConverter;
        }

        public void Serialize(object data, Stream stream)
        {
            Type type = data.GetType();
            using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(typeNameConverter.ConvertToTypeName(type));
            }
            JsonSerializer.Serialize(stream, data, type);
        }

        public object Deserialize(Stream stream)
        {
            string typeName;
            using (var reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                typeName = reader.ReadString();
            }
            Type type = typeNameConverter.ConvertToType(typeName);
            return type == null ? null : JsonSerializer.Deserialize(stream, type);
        }
    }

    public class SharpSerializerBinarySettings
    {
        private readonly AdvancedSharpSerializerBinarySettings advancedSettings = new AdvancedSharpSerializerBinarySettings();

        public AdvancedSharpSerializerBinarySettings AdvancedSettings { get { return advancedSettings; } }
    }
}

namespace Polenter.Serialization.Advanced
{
    public class AdvancedSharpSerializerBinarySettings
    {
        /// <summary>Names the types written and finds the types read; null: the TypeNameConverter below.</summary>
        public ITypeNameConverter TypeNameConverter { get; set; }
    }

    /// <summary>Names a type by its full name and its assembly's name, and finds any type so named.</summary>
    public sealed class TypeNameConverter : ITypeNameConverter
    {
        public string ConvertToTypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        public Type ConvertToType(string typeName)
        {
            return Type.GetType(typeName, true);
        }
    }
}

namespace Polenter.Serialization.Advanced.Serializing
{
    public interface ITypeNameConverter
    {
        string ConvertToTypeName(Type type);

        Type ConvertToType(string typeName);
    }
}
