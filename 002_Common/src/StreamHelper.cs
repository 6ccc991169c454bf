using System.IO;

namespace Common
{
    public static class StreamHelper
    {
        /// <summary>
        /// Reads the stream from its current position to its end.
        /// </summary>
        public static byte[] GetAllBytes(this Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
