namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// An interface which may be implemented by a class being registered as InfoShareMember.
    /// </summary>
    public interface IUndoRedoMember
    {
        /// <summary>
        /// Called when changing info of a registered member should be written to change (commit).
        /// </summary>
        void OnCommit(IChange change);

        /// <summary>
        /// Called when changing info of a registered member should be written back (undo).
        /// </summary>
        void OnUndo(IChange change);

        /// <summary>
        /// Called when changing info of a registered member should be written back (redo).
        /// </summary>
        void OnRedo(IChange change);
    }
}
