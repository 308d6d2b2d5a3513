/*
 * Links an object whose state can be read and reapplied to an UndoRedoArea.
 * EncapsulateInUndoRedoPreAndPost wraps a state-changing action: it opens a command if none is
 * open, records the owner's old state in a Change<T> the first time this registrator joins that
 * command, runs the action, then commits or rolls back. OnCommit stores the owner's current state
 * as the change's NewValue. OnUndo and OnRedo reapply OldValue or NewValue while
 * HandlingUndoOrRedo is true, so the wrapper then returns the raw action and no new command is
 * opened for the restore.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    public class UndoRedoRegistrator<T>
        : IUndoRedoMember
    {
        /// <summary>
        /// The owner whose state is snapshotted and restored. It is not null-checked here.
        /// </summary>
        readonly IUndoRedoRegistrable<T> _registrable;

        /// <summary>
        /// Initializes instance of <see cref="UndoRedoRegistrator{T}"/> class.
        /// </summary>
        public UndoRedoRegistrator(IUndoRedoRegistrable<T> registrable)
        {
            _registrable = registrable;
        }

        /// <exclude />
        internal IUndoRedoRegistrable<T> Owner
        {
            get { return _registrable; }
        }

        public bool HandlingUndoOrRedo { get; private set; }

        public void OnCommit(IChange change)
        {
            if (change == null)
                throw new ArgumentNullException("change");

            // Throws InvalidCastException if the change holds another type. Changes created by
            // AssureUndoRedoMemberRegistration are always Change<T>.
            var castedChange = (Change<T>)change;
            castedChange.NewValue = _registrable.RetrieveState();
        }

        public void OnUndo(IChange change)
        {
            if (change == null)
                throw new ArgumentNullException("change");

            var castedChange = (Change<T>)change;

            // Raises HandlingUndoOrRedo for the duration of ApplyState. The restoring lambda
            // handed to Finalizer puts back the previous value at the end of this block.
            using (FinalizeUndoRedoState())
            {
                _registrable.ApplyState(castedChange.OldValue);
            }
        }

        public void OnRedo(IChange change)
        {
            if (change == null)
                throw new ArgumentNullException("change");

            var castedChange = (Change<T>)change;

            using (FinalizeUndoRedoState())
            {
                _registrable.ApplyState(castedChange.NewValue);
            }
        }

        /// <summary>
        /// Returns an action that on call will encapsulate the specified action execution in
        /// undo-redo command related calls <see cref="UndoRedoArea.Start"/>,
        /// <see cref="UndoRedoArea.Commit"/> and <see cref="UndoRedoArea.Rollback"/>.
        /// </summary>
        /// <param name="valueAssignment">The actual registrable value change.</param>
        /// <param name="commandCaption">Caption of the operation command</param>
        /// <returns>Encapsulated parameter action.</returns>
        /// <remarks>
        /// If <see cref="UndoRedoArea"/> is unavailable then the parameter action will be
        /// constantly returned as the result.
        /// </remarks>
        public Action EncapsulateInUndoRedoPreAndPost(Action valueAssignment, string commandCaption)
        {
            // No recording happens while a snapshot is being applied or when
            // ActiveComponentSetting reports it is not responsive.
            var isInUndoRedo = HandlingUndoOrRedo || !ActiveComponentSetting.Instance.Responsive;
            UndoRedoArea area;

            // If no UndoRedoArea can be resolved, the action is returned unwrapped.
            if (!isInUndoRedo && ServiceLocator.Container.TryResolve(out area))
                return () =>
                       {
                           // Only a command this wrapper started is committed or rolled back here.
                           // An already open command is left to its starter, so nested changes
                           // join it.
                           bool areaManuallyStarted = false;
                           if (!area.IsCommandStarted)
                           {
                               area.Start(commandCaption, this);
                               areaManuallyStarted = true;
                           }

                           // Must run before valueAssignment so OldValue is captured before the
                           // state changes.
                           AssureUndoRedoMemberRegistration(area);

                           try
                           {
                               valueAssignment();
                           }
                           catch
                           {
                               if (areaManuallyStarted)
                                   area.Rollback();
                               // Rethrows with the original stack after the rollback.
                               throw;
                           }

                           // If valueAssignment throws, a command started here is rolled back.
                           if (areaManuallyStarted)
                               area.Commit();
                       };

            return valueAssignment;
        }

        /// <summary>
        /// Enlists at most once per command, so later changes in the same command keep the first
        /// OldValue. For example, changing a value 1→2→3 in one command stores OldValue 1, and undo
        /// returns to 1.
        /// </summary>
        void AssureUndoRedoMemberRegistration(UndoRedoArea area)
        {
            Command currentCommand = area.CurrentCommand;
            if (!currentCommand.IsEnlisted(this))
            {
                Change<T> change = new Change<T>();
                change.OldValue = _registrable.RetrieveState();
                currentCommand[this] = change;
            }
        }

        public IDisposable FinalizeUndoRedoState()
        {
            return FinalizeUndoRedoState(true);
        }

        /// <summary>
        /// Saves the current flag and sets it to applyingOwnerState, so false lets changes be
        /// recorded even inside an undo or redo. The lambda passed to Finalizer puts back the saved
        /// value, so nested calls unwind level by level.
        /// </summary>
        public IDisposable FinalizeUndoRedoState(bool applyingOwnerState)
        {
            bool previousInUndoRedoState = HandlingUndoOrRedo;
            HandlingUndoOrRedo = applyingOwnerState;

            return new Finalizer(() => HandlingUndoOrRedo = previousInUndoRedoState);
        }
    }
}
