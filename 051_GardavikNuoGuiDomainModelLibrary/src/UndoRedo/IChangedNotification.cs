using System;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Interface to register a member for undo/redo.
    /// </summary>
    internal interface IChangedNotification
    {
        /// <summary>
        /// Called if some changes should be recorded.
        /// </summary>
        /// <param name="type">Command type.</param>
        /// <param name="change">Change members.</param>
        void OnChanged(CommandType type, IChange change);

        /// <summary>
        /// Occurs when some changes should be recorded.
        /// </summary>
        event EventHandler<MemberChangedEventArgs> Changed;
    }
}
