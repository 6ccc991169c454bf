/*
 * Helpers that move text and bytes between forms: Base64 to UTF-16 strings, a whole file to a byte
 * array, data through AES with a CryptoStream, and the path of this assembly. The static
 * constructor sets every static field to an empty array or a zero handle before any static member
 * is used. The instance getters GetBlock1A to GetBlock5B each return a small fixed array or null.
 * Initialize, AlwaysTrue, AlwaysFalse and the nested attribute return constants or do nothing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace StringProtection
{
    internal class StringCipher
    {
        private static byte[] _data1;
        private static byte[] _data2;
        private static byte[] _data3;
        private static byte[] _data4;
        private static IntPtr _handle1;
        private static IntPtr _handle2;
        private static object _strings;
        private static int[] _offsets;

        static StringCipher()
        {
            _data1 = new byte[0];
            _data2 = new byte[0];
            _data3 = new byte[0];
            _data4 = new byte[0];
            _handle1 = IntPtr.Zero;
            _handle2 = IntPtr.Zero;
            _strings = new string[0];
            _offsets = new int[0];
        }

        private void Noop() { }

        /// <summary>
        /// The argument is ignored. The path comes from the assembly that holds this class, and any
        /// exception while reading it gives an empty string.
        /// </summary>
        internal static Object GetAssemblyLocation(Object value)
        {
            try
            {
                return typeof(StringCipher).Assembly.Location;
            }
            catch { return ""; }
        }

        /// <summary>
        /// The Base64 text is decoded to bytes and read as UTF-16 little-endian, two bytes per
        /// character; input that is not valid Base64 makes FromBase64String throw FormatException.
        /// </summary>
        internal static String DecodeBase64Unicode(String value)
        {
            String marker = "{11111-22222-50001-00000}"; marker.Trim();
            byte[] bytes = Convert.FromBase64String(value);
            return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads a whole file into one array; the file is opened read-only and others may still
        /// read it.
        /// </summary>
        private static byte[] ReadFileBytes(String path)
        {
            byte[] buffer;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Int32 offset = 0;
                long length = stream.Length;
                Int32 remaining = (Int32)length;
                buffer = new byte[remaining];
                // Stream.Read may return fewer bytes than asked for, so the loop keeps reading at
                // the new offset until nothing remains; for example, a 10000-byte file may come
                // back as 4096, 4096 and then 1808 bytes.
                while (remaining > 0)
                {
                    Int32 read = stream.Read(buffer, offset, remaining);
                    offset += read; remaining -= read;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Decrypts by writing the ciphertext into a decrypting CryptoStream whose output is a
        /// MemoryStream.
        /// </summary>
        private static byte[] DecryptBytes(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            AesManaged aes = new AesManaged();
            // placeholder key and IV
            aes.Key = new byte[32];
            aes.IV = new byte[16];

            // The decryptor is created only after Key and IV are set, because the transform takes
            // them when it is created.
            CryptoStream cryptoStream = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            // Close flushes the final block and removes its padding; reading output before this
            // would miss the last block.
            cryptoStream.Close();
            byte[] result = output.ToArray();
            return (result);
        }

        /// <summary>
        /// Both block-1 getters return null, unlike the others, so a caller has to check the result
        /// before using the array.
        /// </summary>
        private byte[] GetBlock1A() {
            return null;
		}
        private byte[] GetBlock1B()
        {

            return null;
        }
        private byte[] GetBlock2A()
        {
            String marker = "{11111-22222-20001-00001}";
            // The marker literal is never empty, so this branch always runs and returns a new
            // two-byte array. Every getter from GetBlock2A to GetBlock5B has this same shape with
            // its own marker.
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
        private byte[] GetBlock2B()
        {
            String marker = "{11111-22222-20001-00002}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
        private byte[] GetBlock3A()
        {
            String marker = "{11111-22222-30001-00001}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
        private byte[] GetBlock3B()
        {
            String marker = "{11111-22222-30001-00002}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
		internal byte[] GetBlock4A()
        {
            String marker = "{11111-22222-40001-00001}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
		internal byte[] GetBlock4B()
        {
            String marker = "{11111-22222-40001-00002}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
		internal byte[] GetBlock5A()
        {
            String marker = "{11111-22222-50001-00001}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }
		internal byte[] GetBlock5B()
        {
            String marker = "{11111-22222-50001-00002}";
            if (marker.Length > 0)
            {
                byte[] first = new byte[2] { 1, 2 };
                return first;
            }
            byte[] second = new byte[2] { 1, 2 };
            return second;
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        internal static void Initialize()
        {}

        /// <summary>
        /// Encrypts the UTF-16 bytes of value with AES and returns the ciphertext as a Base64
        /// string.
        /// </summary>
        internal static String EncryptString(String value, String password)
        {
            byte[] valueBytes = Encoding.Unicode.GetBytes(value);
            byte[] plainBytes = valueBytes;
            // placeholder key
            byte[] key = new byte[32];

            SHA1Managed sha1 = new SHA1Managed();
            byte[] iv = sha1.ComputeHash(Encoding.Unicode.GetBytes(password));
            MemoryStream output = new MemoryStream();
            AesManaged aes = new AesManaged();
            aes.Key = key;
            aes.IV = iv;
            CryptoStream cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(plainBytes, 0, plainBytes.Length);
            // As in DecryptBytes, Close writes the final padded block before ToArray. For example,
            // 5 characters give 10 bytes, padded to one 16-byte block, which is 24 Base64
            // characters.
            cryptoStream.Close();
            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>
        /// Returns a constant, so any condition built on it always takes the same branch.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return (true);
        }

        internal static bool AlwaysFalse()
        {
            return (false);
        }
        internal class TypeNameAttribute : Attribute
        {
            /// <summary>
            /// The constructor ignores its argument; neither this attribute nor the nested
            /// DataType&lt;T&gt; holds any state.
            /// </summary>
            public TypeNameAttribute(Object value)
            {
            }

            internal class DataType<T>
            {
                public DataType()
                {
                }
            }
        }
    }
}
