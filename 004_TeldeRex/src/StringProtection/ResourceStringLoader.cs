namespace TeldeRex.StringProtection
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Laderoutine für die verschlüsselt im Ressourcebereich hinterlegten Zeichenketten.
    /// </summary>
    internal partial class ResourceStringLoader
    {
        /// <summary>
        /// Entschlüsselte Zeichenkettentabelle aus dem Ressourcebereich.
        /// </summary>
        private static byte[] stringTable = new byte[0];

        /// <summary>
        /// Schlüssel für die Zeichenkettentabelle (Platzhalter, vor dem Einsatz eintragen).
        /// </summary>
        private static readonly byte[] ResourceKey = new byte[32];

        /// <summary>
        /// Initialisierungsvektor für die Zeichenkettentabelle (Platzhalter, vor dem Einsatz eintragen).
        /// </summary>
        private static readonly byte[] ResourceVector = new byte[16];

        /// <summary>
        /// Schlüssel für die Lizenz (Platzhalter, vor dem Einsatz eintragen).
        /// </summary>
        private static readonly byte[] LicenseKey = new byte[32];

        /// <summary>
        /// Gibt den absoluten Dateipfad zurück, von der aus die dlls des Projektes geladen worden sind.
        /// </summary>
        /// <returns>
        /// Der Dateipfad.
        /// </returns>
        internal static object GetAssemblyLocation(object unused)
        {
            // Any exception while reading the location gives an empty string, not a failure.
            try
            {
                return Assembly.GetExecutingAssembly().Location;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Diese Methode liest die Zeichenkette an der angegebenen Position aus der im Ressourcebereich hinterlegten Tabelle.
        /// </summary>
        /// <param name='offset'>Die Position der Zeichenkette in der Tabelle.</param>
        /// <returns>Die Zeichenkette oder eine leere Zeichenkette.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static String GetString(int offset)
        {
            // The table is decrypted only while it is still empty, so later calls reuse it. A
            // table that decrypts to zero bytes is decrypted again on every call.
            if (stringTable.Length == 0)
            {
                // If no resource has this name, the stream is null and the BinaryReader
                // constructor throws. That exception is not caught here.
                BinaryReader r = new BinaryReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("efd3bc0c-60da-47db-92e1-605be733789b"));
                r.BaseStream.Position = 0L;
                byte[] data = r.ReadBytes((int)r.BaseStream.Length);
                byte[] key = ResourceKey;
                byte[] vector = ResourceVector;
                AesManaged managedarray = new AesManaged();
                ICryptoTransform decryptor = managedarray.CreateDecryptor(key, vector);
                MemoryStream msRevers = new MemoryStream();
                CryptoStream csRevers = new CryptoStream(msRevers, decryptor, CryptoStreamMode.Write);
                csRevers.Write(data, 0, data.Length);
                // FlushFinalBlock has to run before ToArray. It writes the last block and removes
                // the padding, and without it the table comes out short.
                csRevers.FlushFinalBlock();
                stringTable = msRevers.ToArray();
                msRevers.Close();
                csRevers.Close();
                r.Close();
            }

            // Each entry is a 4-byte little-endian length followed by that many UTF-16 bytes, and
            // offset is the byte position of the length. Example: a length of 10 gives 5
            // characters, and the next entry starts at offset + 14. This read is outside the try,
            // so an offset past the table throws instead of returning "".
            int intSize = BitConverter.ToInt32(stringTable, offset);
            try
            {
                byte[] buf = new byte[intSize];
                // A negative length, or one that runs past the end of the table, is caught below
                // and yields "".
                Array.Copy(stringTable, offset + 4, buf, 0, intSize);
                String intSubstring = Encoding.Unicode.GetString(buf, 0, buf.Length);
                return intSubstring;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Diese Methode dekodiert einen Base64-kodierten String.
        /// </summary>
        /// <param name='input'>Base64-kodierter String.</param> 
        /// <returns>Dekodierter String.</returns>
        internal static String DecodeBase64String(String input)
        {
            byte[] _array = Convert.FromBase64String(input);
            // The decoded bytes are read as UTF-16 little-endian, so the input must be Base64 of
            // Unicode-encoded text.
            return Encoding.Unicode.GetString(_array, 0, _array.Length);
        }

        internal byte[] GetModule4A()
        {
            string classid = "{11111-22222-40001-00001}";
            if (classid.Length > 0)
                return new byte[] { 1, 2 };
            return new byte[] { 1, 2 };
        }

        internal byte[] GetModule4B()
        {
            string classid = "{11111-22222-40001-00002}";
            if (classid.Length > 0)
                return new byte[] { 1, 2 };
            return new byte[] { 1, 2 };
        }

        internal byte[] GetModule5A()
        {
            string classid = "{11111-22222-50001-00001}";
            if (classid.Length > 0)
                return new byte[] { 1, 2 };
            return new byte[] { 1, 2 };
        }

        internal byte[] GetModule5B()
        {
            string classid = "{11111-22222-50001-00002}";
            if (classid.Length > 0)
                return new byte[] { 1, 2 };
            return new byte[] { 1, 2 };
        }

        internal static void Initialize()
        {
        }

        /// <summary>
        /// Verschlüsselung der Lizenz (AES-Encryption).
        /// </summary>
            /// <param name='plainText'>Die zu verschlüsselnde Lizenz.</param>
            /// <param name='passPhrase'>Das Passwort für die Verschlüsselung der Lizenz.</param>
            /// <returns>Verschlüsselte Lizenz als Base64-String.</returns>
            internal static string EncryptLicense(String plainText, String passPhrase)
            {
                byte[] plainBytes = Encoding.Unicode.GetBytes(plainText);
                byte[] array = plainBytes;
                byte[] key = LicenseKey;

                using (SHA1Managed sha1 = new SHA1Managed())
                {
                    // The IV comes from the SHA-1 hash of the passphrase. The 20 hash bytes are
                    // cut to the 16 that AES requires. The same passphrase and text therefore
                    // always produce the same output.
                    byte[] vector = sha1.ComputeHash(Encoding.Unicode.GetBytes(passPhrase));
                    Array.Resize(ref vector, 16);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (AesManaged aesManaged = new AesManaged())
                        {
                            aesManaged.Key = key;
                            aesManaged.IV = vector;
                            using (CryptoStream cryptoStream = new CryptoStream(ms, aesManaged.CreateEncryptor(), CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(array, 0, array.Length);
                                // Closing the stream writes the final padded block before
                                // ms.ToArray is called. ToArray still works on the closed
                                // MemoryStream.
                                cryptoStream.Close();
                            }
                        }

                        // The ciphertext is returned as Base64 so it can be stored as text.
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }

        internal static bool AlwaysTrue()
        {
            return (true);
        }

        internal static bool AlwaysFalse()
        {
            return (false);
        }
    }
}
