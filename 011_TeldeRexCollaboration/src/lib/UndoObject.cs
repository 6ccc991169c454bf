#region

#endregion

namespace TeldeRex.lib.Undo.UndoObject
{
    /// <summary>
    ///     An undo entry of a collaborator's current group
    /// </summary>
    public class UndoObject
    {
    }
}
