/*
 * Turns a raw RGBA buffer, in which each row starts with a filter byte, into a complete PNG held
 * in a MemoryStream. Encode writes the signature and then the IHDR, gAMA, IDAT and IEND chunks in
 * that order. Each chunk goes through WriteChunk, which adds the big-endian length and a CRC-32
 * over type and data. The image data goes into a zlib stream made of stored, uncompressed deflate
 * blocks, followed by an Adler-32 checksum of the raw bytes. The header arrays and the CRC table
 * are static and shared by every call.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.IO;

namespace TeldeRex.Encoder
{
    public class PngEncoder
    {
        private const uint ADLER_BASE = 65521; // largest prime number smaller than 65536
        /// <summary>
        /// The largest length a stored deflate block can carry. Encode sizes its blocks to the
        /// whole rows that fit within it.
        /// </summary>
        private const uint NMAX = 65535;

        private static byte[] PNG_SIGNATURE = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }; 
        private static byte[] HEADER_IHDR = new byte[] { 73, 72, 68, 82 }; 
        private static byte[] HEADER_gAMA = new byte[] { 103, 65, 77, 65 }; 
        private static byte[] HEADER_IDAT = new byte[] { 73, 68, 65, 84 }; 
        private static byte[] HEADER_IEND = new byte[] { 73, 69, 78, 68 }; 
        private static byte[] HEADER_gAMAdata = new byte[4];
        /// <summary>
        /// Bytes 8-12 are bit depth 8, colour type 6 (RGBA), and then compression, filter and
        /// interlace methods 0. Each Encode call overwrites the first eight bytes.
        /// </summary>
        private static byte[] HEADER_IHDRdata = new byte[] { 0, 0, 0, 0,    0, 0, 0, 0,    8, 6, 0, 0, 0 }; // Populated with width and height when encoding
        /// <summary>
        /// CRC-32 lookup table, filled by MakeCRCTable on the first UpdateCRC call and reused
        /// afterwards.
        /// </summary>
        private static readonly uint[] crcTable = new uint[256];
        private static bool crcTable_computed = false;

        public static Stream Encode(byte[] data, int width, int height)
        {
            MemoryStream strm = new MemoryStream();
            strm.Write(PNG_SIGNATURE, 0, PNG_SIGNATURE.Length);

            byte[] bytes = BitConverter.GetBytes(width);

            // On a little-endian host BitConverter gives low byte first, so the bytes are copied
            // in reverse to store the width big-endian as PNG requires.
            HEADER_IHDRdata[0] = bytes[3]; // Width of image
            HEADER_IHDRdata[1] = bytes[2];
            HEADER_IHDRdata[2] = bytes[1];
            HEADER_IHDRdata[3] = bytes[0];

            bytes = BitConverter.GetBytes(height);

            HEADER_IHDRdata[4] = bytes[3]; // Height of image
            HEADER_IHDRdata[5] = bytes[2];
            HEADER_IHDRdata[6] = bytes[1];
            HEADER_IHDRdata[7] = bytes[0];
            WriteChunk(strm, HEADER_IHDR, HEADER_IHDRdata);

            // Write out gamma info - this gives the ability to alter how bright
            // the resulting png appears on screen.  Value is hard set here
            bytes = BitConverter.GetBytes(100000);
            HEADER_gAMAdata[0] = bytes[3]; // Gamma value
            HEADER_gAMAdata[1] = bytes[2];
            HEADER_gAMAdata[2] = bytes[1];
            HEADER_gAMAdata[3] = bytes[0];
            WriteChunk(strm, HEADER_gAMA, HEADER_gAMAdata);

            // Now compress the image data
            uint byteWidth = (uint)(width * 4 + 1);
            uint imgSize = byteWidth * (uint)height;
            uint adlerValue = Adler32(data);
            MemoryStream deflatedData = new MemoryStream();
            // Gives the number of whole rows per block. Example: width 100 gives byteWidth 401,
            // bufferSize 65535 / 401 = 163 rows and deflatedBlockSize 65363. With height 200,
            // imgSize 80200 needs 2 blocks, of 65363 and 14837 bytes.
            uint bufferSize = NMAX / byteWidth;
            uint deflatedBlockSize = bufferSize * byteWidth;
            uint numBlocks;

            if ((imgSize % deflatedBlockSize) == 0)
                numBlocks = imgSize / deflatedBlockSize;
            else
                numBlocks = imgSize / deflatedBlockSize + 1u;

            uint bytesLeftToPack = imgSize;
            deflatedData.WriteByte(0x78); // ZLIB 32K window size compression type and deflate
            deflatedData.WriteByte(0xDA); // Maximum compression

            // Each pass writes one stored block: a header byte, then LEN and its one's complement
            // NLEN as little-endian 16-bit values, then the raw bytes.
            for (uint i = 0; i < numBlocks; i++)
            {
                ushort blockSize = (ushort)((bytesLeftToPack < deflatedBlockSize) ? bytesLeftToPack : deflatedBlockSize);

                // Only the block that takes all remaining bytes gets 0x01, the final-block flag.
                // In the example above the blocks get 0x00 and then 0x01.
                if (blockSize == bytesLeftToPack)
                    deflatedData.WriteByte(0x01);
                else
                    deflatedData.WriteByte(0x00);

                deflatedData.Write(BitConverter.GetBytes(blockSize), 0, 2);
                deflatedData.Write(BitConverter.GetBytes((ushort)~blockSize), 0, 2);
                deflatedData.Write(data, (int)(i * deflatedBlockSize), blockSize);
                bytesLeftToPack -= deflatedBlockSize;
            }

            // The zlib trailer: the Adler-32 of the whole uncompressed buffer, written big-endian.
            writeBackwards(deflatedData, BitConverter.GetBytes(adlerValue));
            // Rewinds and copies the assembled zlib stream into an array so that WriteChunk can
            // compute its CRC.
            deflatedData.Seek(0, SeekOrigin.Begin);
            byte[] deflatedDataBytes = new byte[deflatedData.Length];
            deflatedData.Read(deflatedDataBytes, 0, (int)deflatedData.Length);
            deflatedData.Close();
            WriteChunk(strm, HEADER_IDAT, deflatedDataBytes);
            WriteChunk(strm, HEADER_IEND, new byte[0]);
            // Returned rewound so the caller reads the PNG from its first byte.
            strm.Seek(0, SeekOrigin.Begin);
            return strm;
        }

        /// <summary>
        /// Writes the bytes in reverse order. Given BitConverter output from a little-endian host,
        /// this yields the big-endian integers that PNG and zlib expect.
        /// </summary>
        private static void writeBackwards(Stream o, byte[] bytes)
        {
            int size = bytes.Length;
            byte[] tempArr = new byte[size];

            for (int i = 0; i < size; i++)
                tempArr[i] = bytes[size - i - 1];

            o.Write(tempArr, 0, size);
        }

        private static void WriteChunk(Stream o, byte[] header, byte[] data)
        {
            int chunkSize = header.Length;
            byte[] chunk = new byte[header.Length + data.Length];

            for (int i = 0; i < header.Length; i++)
                chunk[i] = header[i];

            for (int i = 0; i < data.Length; i++)
                chunk[i + chunkSize] = data[i];

            // The length field counts only the data, not the four type bytes, while the CRC covers
            // type and data together.
            writeBackwards(o, BitConverter.GetBytes(data.Length));
            o.Write(chunk, 0, chunk.Length);
            writeBackwards(o, BitConverter.GetBytes(CalculateChunkCRC(chunk)));
        }
        private static void MakeCRCTable()
        {
            uint c;

            for (int n = 0; n < 256; n++)
            {
                c = (uint)n;

                for (int k = 0; k < 8; k++)
                {
                    // Reflected CRC-32 with polynomial 0xEDB88320, the one PNG uses. Each table
                    // entry is the CRC of its index byte after eight shift steps.
                    if ((c & 1u) > 0)
                        c = 0xedb88320u ^ (c >> 1);
                    else
                        c = c >> 1;
                }

                crcTable[n] = c;
            }

            crcTable_computed = true;
        }
        private static uint UpdateCRC(uint crc, byte[] buf, int len)
        {
            uint c = crc;

            if (!crcTable_computed)
                MakeCRCTable();

            for (int n = 0; n < len; n++)
                c = crcTable[(c ^ buf[n]) & 0xFFu] ^ (c >> 8);

            return c;
        }
        private static uint CalculateChunkCRC(byte[] buf)
        {
            // Starts from all ones and inverts the result, as standard CRC-32 does.
            return UpdateCRC(0xFFFFFFFFu, buf, buf.Length) ^ 0xFFFFFFFFu;
        }
        private static uint Adler32(byte[] inData)
        {
            uint s1 = 1;
            uint s2 = 0;
            int arrayLength = inData.Length;

            for (int i = 0; i < arrayLength; i++)
            {
                // Both sums are kept modulo 65521. Example: data {1, 2} gives s1 = 2, s2 = 2, then
                // s1 = 4, s2 = 6, so the result is 0x00060004.
                s1 = (s1 + inData[i]) % ADLER_BASE;
                s2 = (s2 + s1) % ADLER_BASE;
            }

            return (s2 << 16) + s1;
        }
    }
}
