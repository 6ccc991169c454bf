/*
 * Holds one parsed private-launch entry: its owner, project id, name and creation time.
 */
namespace TeldeRex.Models.ProjectSync
{
    using System;

    public class PrivateSession
    {
        public Guid UserId { get; set; }

        /// <summary>
        /// Kept as a string because it is combined directly into an isolated-storage directory
        /// path.
        /// </summary>
        public string ProjectId { get; set; }

        public string ProjectName { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
