#region

#endregion

namespace TeldeRex.lib.Plugins.Interfaces
{
    /// <summary>
    ///     A user taking part in a collaboration session
    /// </summary>
    public interface ICollaborationUser
    {
    }
}
