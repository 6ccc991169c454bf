/*
 * Converts DataContract objects to and from JSON with DataContractJsonSerializer, working with
 * streams, strings, byte arrays and in-memory copies. The string and byte-array readers fill a
 * MemoryStream, rewind it and pass it to a stream overload. The stream overloads are the only
 * readers that catch errors: they log them and return default(T) or null. ToBytes is the single
 * writer, and ToString decodes its output as UTF-8.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Microsoft.Practices.ServiceLocation;
using Common.IServices;
using NLog;

namespace TeldeRex.ObjectModel
{
    public static class Serializer
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static T Copy<T>(T value)
        {
            // The serializer is built for the runtime type, not for T, so a derived object is
            // copied whole and the cast back to T holds; only DataMember members survive the round
            // trip.
            var serializer = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewinding is needed because writing leaves the position at the end, where
                // ReadObject would find nothing.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        public static object Copy (object value)
        {
            var serializer = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return serializer.ReadObject(stream);
            }
        }

        public static T DeSerialize<T>(Stream stream)
        {
            try
            {
                // A null stream skips reading and falls through to default(T), just as a failed
                // read does after it is logged.
                if (stream != null)
                {
                    var serializer = new DataContractJsonSerializer(typeof(T));
                    return (T)serializer.ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Serializer.DeSerialize", ex);
            }
            return default(T);
        }

        public static T DeSerialize<T>(string content)
        {
            using (var stream = new MemoryStream())
            {
                var bytes = Encoding.UTF8.GetBytes(content);
                stream.Write(bytes, 0, bytes.Length);
                stream.Position = 0;
                return Serializer.DeSerialize<T>(stream);
            }
        }

        /// <summary>
        /// Declared as an extension, so a byte array can call bytes.DeSerialize&lt;T&gt;()
        /// directly.
        /// </summary>
        public static T DeSerialize<T> (this byte[] content)
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(content, 0, content.Length);
                stream.Position = 0;
                return Serializer.DeSerialize<T>(stream);
            }
        }

        public static Object DeSerialize(Type type, Stream stream)
        {
            try
            {
                if(stream != null)
                {
                    var serializer = new DataContractJsonSerializer(type);
                    return serializer.ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Serializer.DeSerialize", ex);
            }
            return null;
        }

        public static Object DeSerialize(Type type, string content)
        {
            using (var stream = new MemoryStream())
            {
                var bytes = Encoding.UTF8.GetBytes(content);
                stream.Write(bytes, 0, bytes.Length);
                stream.Position = 0;
                return Serializer.DeSerialize(type, stream);
            }
        }

        public static Object DeSerialize(Type type, byte[] content)
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(content, 0, content.Length);
                stream.Position = 0;
                return Serializer.DeSerialize(type, stream);
            }
        }

        /// <summary>
        /// Reads with the given type, which may differ from T, then casts the result to T.
        /// </summary>
        public static T DeSerialize<T>(Type type, byte[] content)
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(content, 0, content.Length);
                stream.Position = 0;
                return (T)Serializer.DeSerialize(type, stream);
            }
        }

        public static byte[] ToBytes(object value)
        {
            // A null value gives null rather than an empty array.
            if (value == null)
            {
                return null;
            }

            var ser = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                try
                {
                    ser.WriteObject(stream, value);
                }
                catch (Exception ex)
                {
                    // A write failure is logged and shown in a notification window fetched from
                    // the service locator. The method still returns whatever the stream holds,
                    // which may be nothing.
                    Logger.ErrorException("Serializer.ToBytes", ex);
                    ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow("Serializer.ToBytes : " + ex.Message, "ConversionError");
                }
                return stream.ToArray();
            }
        }

        public static string ToString(object value)
        {
            var data = ToBytes(value);
            // UTF-8 here matches the encoding the string-based DeSerialize overloads use when
            // reading.
            return Encoding.UTF8.GetString(data, 0, data.Length);
        }
    }
}
