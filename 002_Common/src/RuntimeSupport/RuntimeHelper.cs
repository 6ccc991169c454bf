/*
 * Provides static helpers for Base64 and UTF-16 decoding, whole-file reads, and AES encryption and
 * decryption through CryptoStream, plus methods that return fixed values. A static constructor
 * sets every static buffer, handle and table before first use. MarkerAttribute and its nested
 * GenericMarker call InitializationHelper.EnsureInitialized when constructed. That call makes the
 * runtime run InitializationHelper's static constructor first.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using RuntimeSupport.Initialization;
namespace RuntimeSupport
{
#pragma warning disable 1591
    internal class RuntimeHelper
    {
        private static byte[] primaryData;
        private static IntPtr primaryHandle;
        private static object stringTable;
        private static byte[] tertiaryData;
        private static int[] offsetTable;
        private static byte[] secondaryData;
        private static IntPtr secondaryHandle;
        private static byte[] quaternaryData;
        /// <summary>
        /// Gives each static field an empty array, an empty string table or a zero handle, so none
        /// of them is null once any member runs.
        /// </summary>
        static RuntimeHelper()
        {
            primaryData = new byte[] {};
            secondaryData = new byte[] {};
            tertiaryData = new byte[] {};
            quaternaryData = new byte[] {};
            primaryHandle = (IntPtr)0;
            secondaryHandle = (IntPtr)0;
            stringTable = new string[] {};
            offsetTable = new int[] {};
        }
        private void Initialize()
        {
        }
        /// <summary>
        /// Returns the location of this class's assembly and falls back to an empty string if
        /// reading it throws.
        /// </summary>
        internal static object GetAssemblyLocation(object argument)
        {
            try {
                return typeof(RuntimeHelper).Assembly.Location;
            } catch {
                return "";
            }
        }
        internal static string DecodeString(string encoded)
        {
            "{11111-22222-50001-00000}".Trim();
            // Convert.FromBase64String throws FormatException on malformed input. The bytes are
            // then read as UTF-16 little-endian with two bytes per character, so 8 Base64
            // characters carrying 6 bytes give 3 characters.
            byte[] data = Convert.FromBase64String(encoded);
            return Encoding.Unicode.GetString(data, 0, data.Length);
        }
        /// <summary>
        /// Opens the file read-only while still letting others read it, and sizes the array from
        /// the stream length.
        /// </summary>
        private static byte[] ReadAllBytes(string path)
        {
            byte[] data;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int offset = 0;
                long length = stream.Length;
                int remaining = (int)length;
                data = new byte[remaining];
                // Read may return fewer bytes than asked, so the offset grows and the remainder
                // shrinks until the array is full; for example, a 10000-byte file might arrive as
                // 4096, 4096 and 1808 bytes.
                while (remaining > 0)
                {
                    int read = stream.Read(data, offset, remaining);
                    offset += read;
                    remaining -= read;
                }
            }
            return data;
        }
        private static byte[] Decrypt(byte[] encrypted)
        {
            MemoryStream output = new MemoryStream();
            AesManaged aes = new AesManaged();
            aes.Key = new byte[32];
            aes.IV = new byte[16];
            CryptoStream cryptoStream = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(encrypted, 0, encrypted.Length);
            // Closing the CryptoStream flushes the final block and strips its padding, which is
            // why the buffer is read only after the close.
            cryptoStream.Close();
            byte[] result = output.ToArray();
            return result;
        }
        private byte[] GetNullData1()
        {
            return null;
        }
        private byte[] GetNullData2()
        {
            return null;
        }
        /// <summary>
        /// Each GetMarkerData method returns a new array holding 1 and 2 in both branches, so its
        /// marker string does not change the result.
        /// </summary>
        private byte[] GetMarkerData1()
        {
            string marker = "{11111-22222-20001-00001}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        private byte[] GetMarkerData2()
        {
            string marker = "{11111-22222-20001-00002}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        private byte[] GetMarkerData3()
        {
            string marker = "{11111-22222-30001-00001}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        private byte[] GetMarkerData4()
        {
            string marker = "{11111-22222-30001-00002}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        internal byte[] GetMarkerData5()
        {
            string marker = "{11111-22222-40001-00001}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        internal byte[] GetMarkerData6()
        {
            string marker = "{11111-22222-40001-00002}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        internal byte[] GetMarkerData7()
        {
            string marker = "{11111-22222-50001-00001}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        internal byte[] GetMarkerData8()
        {
            string marker = "{11111-22222-50001-00002}";
            if (marker.Length > 0)
            {
                return new byte[]{ (byte)1, (byte)2 };
            }
            return new byte[]{ (byte)1, (byte)2 };
        }
        internal static void Noop()
        {
        }
        /// <summary>
        /// Encodes text as UTF-16, encrypts it with AES using an IV set from the SHA-1 hash of
        /// ivSource, and returns the ciphertext as Base64.
        /// </summary>
        internal static string EncryptString(string text, string ivSource)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            byte[] plain = bytes;
            byte[] key = new byte[32];
            SHA1Managed sha = new SHA1Managed();
            byte[] iv = sha.ComputeHash(Encoding.Unicode.GetBytes(ivSource));
            MemoryStream output = new MemoryStream();
            AesManaged aes = new AesManaged();
            aes.Key = key;
            aes.IV = iv;
            CryptoStream cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(plain, 0, plain.Length);
            // The close writes the final padded block into the output before ToArray reads it.
            cryptoStream.Close();
            return Convert.ToBase64String(output.ToArray());
        }
        internal static bool ReturnTrue()
        {
            return true;
        }
        internal static bool ReturnFalse()
        {
            return false;
        }
        /// <summary>
        /// The constructor takes an argument but only calls InitializationHelper.EnsureInitialized,
        /// as does the constructor of the nested GenericMarker.
        /// </summary>
        internal class MarkerAttribute : Attribute
        {
            public MarkerAttribute(object argument)
            {
                InitializationHelper.EnsureInitialized();
            }
            internal class GenericMarker<T>
            {
                public GenericMarker()
                {
                    InitializationHelper.EnsureInitialized();
                }
            }
        }
    }
#pragma warning restore 1591
}
namespace RuntimeSupport.Initialization
{
    /// <summary>
    /// EnsureInitialized and the static constructor have empty bodies. The first call still makes
    /// the runtime run the static constructor before the method.
    /// </summary>
    internal class InitializationHelper
    {
        private static bool initialized;
        internal static void EnsureInitialized()
        {
        }
        static InitializationHelper()
        {
        }
    }
}
