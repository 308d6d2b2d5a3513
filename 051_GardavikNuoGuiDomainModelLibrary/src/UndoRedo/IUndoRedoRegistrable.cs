namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// An interface which may be implemented by a class being registered as InfoShareMember.
    /// </summary>
    public interface IUndoRedoRegistrable<T>
    {
        /// <summary>
        /// Called if some changes of a registered member should be recorded.
        /// </summary>
        T RetrieveState();

        /// <summary>
        /// Called if a recorded change of a registered member should be written back (undo/redo).
        /// </summary>
        void ApplyState(T dataState);

    }
}
