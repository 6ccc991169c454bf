/*
 * Converts objects to and from JSON with DataContractJsonSerializer, and makes deep copies by a
 * JSON round trip through memory. The string and byte-array readers write their input into a
 * MemoryStream, rewind it and pass it to the matching stream reader, generic or Type-based.
 * Parsing failures are caught in those stream readers. Failures while reading or writing are not
 * thrown to the caller: they open a NotificationChildWindow showing the exception message, and the
 * readers then return a default value.
 */
namespace TeldeRex.Common
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Text;

    using TeldeRex.Dialogs;

    public class Serializer
    {
        /********************************************************************************************
         * オブジェクトの複製
         * */
        public static T Copy<T>(T value)
        {
            // The serializer is built from the runtime type rather than T, so an instance of a
            // derived type round-trips with its own data members. The result is a new object
            // graph, not the same reference.
            var json = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                json.WriteObject(stream, value);
                // Rewinding is required: without it, ReadObject would start at the end of the
                // written JSON and find nothing to read.
                stream.Position = 0;
                return (T)json.ReadObject(stream);
            }
        }

        public static object Copy(object value)
        {
            var json = new DataContractJsonSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                json.WriteObject(stream, value);
                stream.Position = 0;
                return json.ReadObject(stream);
            }
        }
        /*
         * オブジェクトの複製
         ********************************************************************************************/

        /********************************************************************************************
         * デシリアライズ
         * */
        /// <summary>
        /// The de serialize.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <typeparam name="T">Type of file
        /// </typeparam>
        /// <returns>
        /// The T.
        /// </returns>		
        public static T DeSerialize<T>(Stream stream)
        {
            // A null stream returns default(T) without any message. A stream that fails to parse
            // shows the notification and also returns default(T), which is null for reference
            // types, so callers must check the result rather than catch.
            try
            {
                if (stream != null)
                {
                    // コンバート
                    var serializer = new DataContractJsonSerializer(typeof(T));
                    return (T)serializer.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                NotificationChildWindow notifyWindow = new NotificationChildWindow(e.Message, "Serialize Error Reporting", true, false);
                notifyWindow.Show();
            }

            return default(T);
        }

        public static T DeSerialize<T>(string content)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The text is encoded as UTF-8 before the stream overload parses it and reports
                // any error.
                byte[] temp = Encoding.UTF8.GetBytes(content);
                // The stream is rewound after writing, so the read begins at the start of
                // the data.
                stream.Write(temp, 0, temp.Length);
                stream.Position = 0;
                return DeSerialize<T>(stream);
            }
        }

        /// <summary>
        /// The bytes are expected to be JSON already; they are written to a fresh stream and read
        /// like any other stream input.
        /// </summary>
        public static T DeSerialize<T>(byte[] content)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                byte[] temp = content;
                stream.Write(temp, 0, temp.Length);
                stream.Position = 0;
                return DeSerialize<T>(stream);
            }
        }


        /// <summary>
        /// Mirrors the generic reader for a type known only at run time; on a null stream or a
        /// parse failure it returns null.
        /// </summary>
        public static object DeSerialize(Type type, Stream stream)
        {

            try
            {
                if (stream != null)
                {
                    // コンバート
                    var serializer = new DataContractJsonSerializer(type);
                    return serializer.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                NotificationChildWindow notifyWindow = new NotificationChildWindow(e.Message, "Serialize Error Reporting", true, false);
                notifyWindow.Show();
            }

            return null;
        }

        public static object DeSerialize(Type type, string content)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                byte[] temp = Encoding.UTF8.GetBytes(content);
                // As with the generic overload, the stream position is reset after the write.
                stream.Write(temp, 0, temp.Length);
                stream.Position = 0;
                return DeSerialize(type, stream);
            }
        }

        /// <summary>
        /// Unlike the string form, no text encoding step is involved; the bytes go straight into
        /// the stream.
        /// </summary>
        public static object DeSerialize(Type type, byte[] content)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(content, 0, content.Length);
                stream.Position = 0;
                return DeSerialize(type, stream);
            }
        }

        /*
         * デシリアライズ
         ********************************************************************************************/

        /********************************************************************************************
         * シリアライズ
         * */
        public static byte[] ToBytes(object value)
        {
            byte[] data = null;

            // A null value yields null bytes and shows no notification.
            if (value == null)
            {
                return data;
            }

            var json = new DataContractJsonSerializer(value.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                // Only the write is guarded. After a failure the notification is shown, and
                // ToArray still runs, so the caller receives whatever bytes were written before
                // the exception (possibly none) rather than null.
                try
                {
                    json.WriteObject(stream, value);
                }
                catch (Exception e)
                {
                    NotificationChildWindow notifyWindow = new NotificationChildWindow("Serialize Error Reporting" + "\n" + e.Message, "Serialize Error", true, false);
                    notifyWindow.Show();
                }

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns the JSON text of value by decoding the serialized bytes as UTF-8. Being static
        /// with a parameter, it is called as Serializer.ToString(value) and is separate from the
        /// instance ToString.
        /// </summary>
        public static string ToString(object value)
        {
            byte[] temp = ToBytes(value);
            return Encoding.UTF8.GetString(temp, 0, temp.Length);
        }


        /*
         * シリアライズ
         ********************************************************************************************/
    }
}
