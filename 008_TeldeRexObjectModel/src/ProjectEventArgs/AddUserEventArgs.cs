/*
 * Event data for adding a user: the email is fixed at construction, but the role can still be
 * changed afterwards.
 */
using System;

namespace TeldeRex.ObjectModel.ProjectEventArgs
{
    public class AddUserEventArgs : EventArgs
    {
        public AddUserEventArgs(string email, int role)
        {
            this.Email = email;
            this.Role = role;
        }

        public string Email { get; private set; }

        public int Role { get; set; }
    }
}
