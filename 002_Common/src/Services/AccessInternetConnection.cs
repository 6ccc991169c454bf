/*
 * Tracks whether the network was last reported up or down, and turns repeated reports into single
 * transition events. ConnectionDisavailable fires ConnectionLost once and sets
 * CollaborationCommon.LostConnection. ConnectionAvailable fires ConnectionRepaired on the next
 * recovery.
 */
using System;

namespace Common.Services
{
    public static class AccessInternetConnection
    {
        private static bool s_previousNetworkIsAvaliable = true;
        public static event EventHandler ConnectionRepaired;

        public static event EventHandler ConnectionLost;

        public static void ConnectionAvailable()
        {
            // The flag stays false while no ConnectionRepaired handler is attached, so the
            // recovery is reported to the first handler that is added later.
            if (!s_previousNetworkIsAvaliable && ConnectionRepaired != null)
            {
                s_previousNetworkIsAvaliable = true;
                if (ConnectionRepaired != null)
                    ConnectionRepaired(null, EventArgs.Empty);
            }

        }

        public static void ConnectionDisavailable()
        {
            if (s_previousNetworkIsAvaliable)
            {
                s_previousNetworkIsAvaliable = false;
                CollaborationCommon.LostConnection = true;
                if (ConnectionLost != null)
                    ConnectionLost(null, EventArgs.Empty);
            }
        }

    }
}
