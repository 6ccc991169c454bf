/*
 * Groups a user, their role and their collaboration status into one record with settable
 * properties.
 */
using TeldeRex.RIA.Services.Web;
using TeldeRex.Collaboration.Enums;

namespace TeldeRex.Collaboration
{
    public class TeamUser
    {
        public User User { get; set; }
        public Role Role { get; set; }
        public CollaborationStatus CollaborationStatus { get; set; }
    }
}
