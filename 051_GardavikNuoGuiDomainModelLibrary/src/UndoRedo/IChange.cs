namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// A recorded change holding the value before and after the change.
    /// </summary>
    public interface IChange
    {
        /// <summary>
        /// Value before the change.
        /// </summary>
        object OldValue { get; set; }

        /// <summary>
        /// Value after the change.
        /// </summary>
        object NewValue { get; set; }
    }
}
