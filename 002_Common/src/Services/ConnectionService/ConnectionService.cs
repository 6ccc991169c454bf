/*
 * Declares a ConnectionService class with no members, so it keeps no state and does no work.
 */
#region

using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Common.Helpers;
using Microsoft.Practices.Prism.Regions;

#endregion

namespace Common.Services.ConnectionService
{
    public class ConnectionService
    {
    }
}
