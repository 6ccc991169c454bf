#region

using System;
using System.Collections.Generic;
using TeldeRex.Collaboration.Enums;
using TeldeRex.lib.Plugins.Interfaces;
using TeldeRex.lib.Undo.UndoObject;

#endregion

namespace TeldeRex.Collaboration.Model
{
    /// <summary>
    ///     The collaborator class
    /// </summary>
    public class Collaborator
    {
        /// <summary>
        ///     Gets or sets the user.
        /// </summary>
        /// <value>
        ///     The user.
        /// </value>
        public ICollaborationUser User { set; get; }

        /// <summary>
        ///     Gets or sets the status.
        /// </summary>
        /// <value>
        ///     The status.
        /// </value>
        public CollaborationStatus Status { get; set; }

        /// <summary>
        ///     Gets or sets the current group.
        /// </summary>
        /// <value>
        ///     The current group.
        /// </value>
        public Dictionary<string, List<UndoObject>> CurrentGroup { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is online.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is online; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnline { get; set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Collaborator" /> class.
        /// </summary>
        public Collaborator()
        {
            // Starts empty so callers can add groups without a null check on a new collaborator.
            CurrentGroup = new Dictionary<string, List<UndoObject>>();
        }

        #region hack id generation

        /// <summary>
        ///     Gets the id.
        /// </summary>
        /// <value>
        ///     The id.
        /// </value>
        public Guid Id { get; private set; }

        /// <summary>
        ///     Sets the id.
        /// </summary>
        /// <param name="id">The id.</param>
        public void SetId(Guid id)
        {
            // Id has a private setter, so this is the only way to assign it after construction; it
            // stays Guid.Empty until called.
            Id = id;
        }

        #endregion
    }
}
