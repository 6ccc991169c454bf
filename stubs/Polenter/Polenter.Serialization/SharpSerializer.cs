// Stand-in for Polenter SharpSerializer: the constructor, Serialize(object, Stream) and Deserialize(Stream) that 011's
// CollaborationViewModel calls. The object's public read/write properties are handed on to System.Text.Json; the type
// name goes in front of them, so Deserialize gives back an object of the type that was written.
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Polenter.Serialization
{
    public class SharpSerializer
    {
        /// <param name="binarySerialization">Only the binary form is written here (the one the callers ask for).</param>
        public SharpSerializer(bool binarySerialization)
        {
            if (!binarySerialization)
                throw new NotSupportedException("Only the binary form of SharpSerializer is provided by this stand-in.");
        }

        public void Serialize(object data, Stream stream)
        {
            Type type = data.GetType();
            using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(type.FullName + ", " + type.Assembly.GetName().Name);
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
            Type type = Type.GetType(typeName, true);
            return JsonSerializer.Deserialize(stream, type);
        }
    }
}
