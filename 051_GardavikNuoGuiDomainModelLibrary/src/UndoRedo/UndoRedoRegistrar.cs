/*
 * Connects an object that can report and apply its own state to the undo/redo area. Wrapped
 * assignments snapshot the state before the object's first change in a command, OnCommit stores
 * the state after it, and OnUndo and OnRedo apply the old or new state. While state is being
 * applied, HandlingUndoOrRedo makes newly built wrappers plain assignments that record nothing.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    [Serializable]
    public class UndoRedoRegistrar<T> : IUndoRedoMember
    {
        private readonly IUndoRedoRegistrable<T> _registrable;

        public UndoRedoRegistrar(IUndoRedoRegistrable<T> registrable)
        {
            _registrable = registrable;
        }

        internal IUndoRedoRegistrable<T> Owner => _registrable;

        public bool HandlingUndoOrRedo { get; private set; }

        public void OnCommit(IChange change)
        {
            if (change == null)
            {
                throw new ArgumentNullException(nameof(change));
            }

            // The cast throws if the change was not created for state type T; OldValue was already
            // set when this member was enlisted.
            var typedChange = (Change<T>)change;
            typedChange.NewValue = _registrable.RetrieveState();
        }

        public void OnUndo(IChange change)
        {
            if (change == null)
            {
                throw new ArgumentNullException(nameof(change));
            }

            var typedChange = (Change<T>)change;
            // Disposing the scope restores the previous flag even if ApplyState throws.
            using (FinalizeUndoRedoState())
            {
                _registrable.ApplyState(typedChange.OldValue);
            }
        }

        public void OnRedo(IChange change)
        {
            if (change == null)
            {
                throw new ArgumentNullException(nameof(change));
            }

            var typedChange = (Change<T>)change;
            using (FinalizeUndoRedoState())
            {
                _registrable.ApplyState(typedChange.NewValue);
            }
        }

        public Action EncapsulateInUndoRedoPreAndPost(Action valueAssignment, string commandCaption)
        {
            return EncapsulateInUndoRedoPreAndPost(valueAssignment, commandCaption, true);
        }

        public Action EncapsulateInUndoRedoPreAndPost(Action valueAssignment, string commandCaption, bool isVisible)
        {
            if (string.IsNullOrWhiteSpace(commandCaption))
            {
                throw new ArgumentNullException(nameof(commandCaption));
            }

            // Wrapping needs three things: no undo/redo state being applied, a responsive
            // active-component setting, and a registered UndoRedoArea. These are checked when the
            // wrapper is built, not when it runs.
            if (!HandlingUndoOrRedo && ActiveComponentSetting.Instance.Responsive && ServiceLocator.Container.TryResolve(out UndoRedoArea area))
            {
                return () => {
                    var createdNewCommand = false;
                    // If a command is already open the assignment joins it, and only the wrapper
                    // that started the command commits or rolls it back.
                    if (!area.IsCommandStarted)
                    {
                        if (isVisible)
                        {
                            area.Start(commandCaption, this);
                        }
                        else
                        {
                            area.StartInvisible(commandCaption);
                        }
                        createdNewCommand = true;
                    }

                    AssureUndoRedoMemberRegistration(area);

                    try
                    {
                        valueAssignment();
                    }
                    catch
                    {
                        // A command opened here is rolled back before the exception is rethrown;
                        // an outer command is left to its starter.
                        if (createdNewCommand)
                        {
                            area.Rollback();
                        }
                        throw;
                    }
                    
                    if (createdNewCommand)
                    {
                        area.Commit();
                    }
                };
            }
            return valueAssignment;
        }

        private void AssureUndoRedoMemberRegistration(UndoRedoArea area)
        {
            var command = area.CurrentCommand;
            // Snapshot only on first enlistment, so OldValue is the state before the command's
            // first assignment.
            if (!command.IsEnlisted(this))
            {
                var change = new Change<T> {
                    OldValue = _registrable.RetrieveState()
                };
                command[this] = change;
            }
        }

        public IDisposable FinalizeUndoRedoState()
        {
            return FinalizeUndoRedoState(true);
        }

        public IDisposable FinalizeUndoRedoState(bool applyingOwnerState)
        {
            // Restoring the saved flag lets nested scopes unwind: an outer true scope is still
            // true after an inner false scope ends.
            var previousInUndoRedoState = HandlingUndoOrRedo;
            HandlingUndoOrRedo = applyingOwnerState;
            return new Finalizer(() => HandlingUndoOrRedo = previousInUndoRedoState);
        }
    }
}
