/*
 * Shared history fields (project, screen, description and receipt time), inherited by the control
 * and screen records.
 */
using System;

namespace TeldeRex.Collaboration.History
{
    public class HistoryBase
    {
        public int ProjectId { get; set; }
        public string ScreenId { get; set; }
        public string Description { get; set; }
        public DateTime Received { get; set; }
    }
}
