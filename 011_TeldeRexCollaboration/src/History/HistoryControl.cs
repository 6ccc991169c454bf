/*
 * History entry for one control, adding its id, name and type plus a command kind and raw command
 * bytes.
 */
using System;

namespace TeldeRex.Collaboration.History
{
    public class HistoryControl : HistoryBase
    {
        public string CommandType { get; set; }
        public byte[] Command { get; set; }
        public string ControlId { get; set; }
        public string Type { get; set; }
        public string ControlName { get; set; }
    }
}
