using System;
using TeldeRex.RIA.Services.Web.DTO;

namespace Common.StaticInformation
{
    /// <summary>
    /// Contain event parameters, for sended ProjectItemDTO information
    /// </summary>
    public class ProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Initialize instance of ProjectEventArgs
        /// </summary>
        /// <param name="dto">Information about ProjectItemDTO</param>
        public ProjectEventArgs(ProjectItemDTO dto)
        {
            // The DTO is stored as given, so a null project passes through to handlers unchanged
            // and they must allow for it.
            ProjectDTO = dto;
        }

        /// <summary>
        /// Gets or sets ProjectItemDTO information
        /// </summary>
        public ProjectItemDTO ProjectDTO { get; private set; }
    }
}
