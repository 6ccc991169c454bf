/*
 * Carries one numbered chunk of a screen's byte data for an export operation, along with the
 * screen's id, name and order.
 */
using System;

namespace TeldeRex.ViewModel.Export
{
    public class PackagesToSend
    {
        public Guid operatioId { get; set; }
        public Guid screenId { get; set; }
        public int packageNumber { get; set; }
        public int screenOrder { get; set; }
        public string screenName { get; set; }
        public byte[] data { get; set; }
        public int Lenght { get; set; }
    }
}
