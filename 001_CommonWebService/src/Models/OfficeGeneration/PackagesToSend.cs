/*
 * A plain data holder for one numbered package of screen bytes, carrying its operation and screen
 * ids, its order, its name and a length.
 */
using System;

namespace CommonWebService.Models.OfficeGeneration
{
    public class PackagesToSend
    {
        public Guid OperatioId { get; set; }

        public Guid ScreenId { get; set; }
      
        public int PackageNumber { get; set; }

        public int ScreenOrder { get; set; }

        public string ScreenName { get; set; }

        public byte[] Data { get; set; }

        public int Lenght { get; set; }
    }
}
