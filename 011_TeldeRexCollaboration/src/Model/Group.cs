/*
 * Plain mutable record of a file path, file text, identifier, size limit, package count and ready
 * flag; the constructor sets only MaxSize.
 */
using System;

namespace TeldeRex.Collaboration.Model
{
    public class Group
    {
        public string GroupFilePath { get; set; }

        public string GroupFile { get; set; }

        public Guid Guid { get; set; }

        public int MaxSize { get; set; }

        public int NumberOfPackages { get; set; }

        public bool Ready { get; set; }

        public Group(int maxSize)
        {
            MaxSize = maxSize;
        }
    }
}
