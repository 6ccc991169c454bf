using System;

namespace StatService
{
    internal static partial class StatSysInfo
    {
        /// <summary>
        /// Selects which form of a country name is produced; the three members name the same
        /// country in different styles.
        /// </summary>
        public enum LocationEnum
        {
            ISO2,		// 2-letter country code, an ISO standard
            Friendly,	// Friendly name like Germany
            Official	// Official country name like Federal Republic of Germany
        }

        /// <summary>
        /// Sizes are whole megabytes held as unsigned values, so a negative or fractional size
        /// cannot be stored.
        /// </summary>
        public struct Memory
        {
            public uint PageFileMb;
            public uint PhysicalMb;
            public uint TotalPageFileMb;
            public uint VirtualMb;
        }

        /// <summary>
        /// Strings default to null in a new struct, so unset fields read as null rather than empty.
        /// </summary>
        public struct OS
        {
            public uint OSBits;
            public string OSEdition;
            public string OSName;
            public string OSVersion;
            public string ProcessorArchitecture;
            public uint ProcessorCount;
            public string SPName;
            public string SPVersion;
        }

        /// <summary>
        /// Screen size in two signed integers; a default instance reports zero by zero.
        /// </summary>
        public struct Monitor
        {
            public int Height;
            public int Width;
        }
    }
}
