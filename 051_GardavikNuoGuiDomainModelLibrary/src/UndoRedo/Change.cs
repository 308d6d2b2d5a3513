
namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
#pragma warning disable CA1004 // Generic methods should provide type parameter
    /// <summary>
    /// A simple class to remember the state of an object before and after the change.
    /// Can be used with an <see cref="UndoRedoRegistrar{T}"/>.
    /// </summary>
    public sealed class Change<TState> : IChange
    {
        /// <summary>
        /// Fields are public so a registrar can fill in each side at a different moment.
        /// </summary>
        public TState OldValue;

        public TState NewValue;

        object IChange.OldValue
        {
            get => OldValue;
            // Throws InvalidCastException when the value is not a TState. Null also fails when
            // TState is a value type.
            set => OldValue = (TState)value;
        }
        object IChange.NewValue
        {
            get => NewValue;
            set => NewValue = (TState)value;
        }
    }
#pragma warning restore CA1004 // Generic methods should provide type parameter
}
