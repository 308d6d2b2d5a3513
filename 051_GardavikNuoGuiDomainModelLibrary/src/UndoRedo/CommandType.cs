namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Command types used to update change for any registered member (commit, undo, redo).
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// Commit command.
        /// </summary>
        Commit,

        /// <summary>
        /// Undo command.
        /// </summary>
        Undo,

        /// <summary>
        /// Redo command.
        /// </summary>
        Redo,
    }
}
