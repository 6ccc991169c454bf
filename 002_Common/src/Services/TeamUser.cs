using System;
using Common.Attribute;
using Common.baseModel;

namespace Common.Services
{
    /// <summary>
    /// Contains information about User in Team list
    /// </summary>
    public class TeamUser : BaseModel
    {
        /// <summary>
        /// Gets or sets integer, that represent color of tag
        /// </summary>
        public int? Color { get; set; }

        /// <summary>
        /// Gets or sets unique identifier of user, that represent database Id value of user
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets id of role, that returned from database
        /// </summary>
        [NotOrderdProperty]
        public int RoleId { get; set; }

        /// <summary>
        /// Gets or sets name of user, that readed / will readed from database.
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// Gets or sets account name of user, that readed / will readed from database.
        /// </summary>
        public string UserName { get; set; }
    }
}
