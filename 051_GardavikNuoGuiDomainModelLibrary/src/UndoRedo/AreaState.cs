namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Use a state machine to manager recording area.
    /// </summary>
    public enum AreaState
    {
        /// <summary>
        /// Do nothing and stay idle.
        /// </summary>
        Idle,

        /// <summary>
        /// AreaState after a registered member has successfully been committed.
        /// </summary>
        Recording,

        /// <summary>
        /// AreaState when undo command is scheduled.
        /// </summary>
        Undoing,

        /// <summary>
        /// AreaState when redo command is scheduled.
        /// </summary>
        Redoing,
    }
}
