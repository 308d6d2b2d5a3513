/*
 * Groups changes into commands and keeps undo and redo lists, where the last element of each is
 * the most recent. A command opens with Start and records while State is Recording. Commit closes
 * it, pushes a visible command onto the undo list and empties the redo list, while Undo and Redo
 * move the last command between the two lists. While an undo, redo or rollback runs, State is not
 * Idle, so a Start made by code reacting to it opens an invisible command that never reaches the
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Records the changes of enlisted members in commands and keeps the undo and redo history.
    /// A Start while a command is open joins that command; Commit completes the open command, and
    /// disposing the result of Start before the command is committed rolls it back.
    /// </summary>
    public class UndoRedoArea
    {
        /// <summary>
        /// Both lists run oldest first, and only their last elements are ever undone or redone.
        /// </summary>
        private readonly List<Command> _undoCommands = new List<Command>();
        private readonly List<Command> _redoCommands = new List<Command>();

        public UndoRedoArea(string name)
        {
            Name = name;
        }

        /// <summary>
        /// A static shortcut to the area held by the UndoRedoManager singleton, not to this
        /// instance.
        /// </summary>
        public static UndoRedoArea CurrentArea
        {
            get { return UndoRedoManager.Instance.CurrentArea; }
        }

        public string Name { get; private set; }

        /// <summary>
        /// Recording while a command opened from Idle is open, Undoing during Undo and Rollback,
        /// Redoing during Redo, and Idle in between.
        /// </summary>
        public AreaState State { get; private set; }

        public Command CurrentCommand { get; private set; }

        // Scopes started while a command is already open join it; only the outermost commit closes it.
        private int _nestedScopes;

        public bool IsCommandStarted
        {
            get { return CurrentCommand != null; }
        }

        public bool CanUndo
        {
            get { return _undoCommands.Count > 0; }
        }

        public bool CanRedo
        {
            get { return _redoCommands.Count > 0; }
        }

        /// <summary>
        /// Raised when a command opens from Idle and before each Undo or Redo. For Undo and Redo, a
        /// handler can set Canceled to skip the step.
        /// </summary>
        public event EventHandler<CommandStartEventArgs> CommandStart;

        public event EventHandler<CommandDoneEventArgs> CommandDone;

        public event EventHandler HistoryChanged;

        public IDisposable Start(string caption)
        {
            return Start(caption, null, true);
        }

        public IDisposable Start(string caption, object owner)
        {
            return Start(caption, owner, true);
        }

        /// <summary>
        /// A command that is committed without entering the undo history.
        /// </summary>
        public IDisposable StartInvisible(string caption)
        {
            return Start(caption, null, false);
        }

        private IDisposable Start(string caption, object owner, bool isVisible)
        {
            if (CurrentCommand == null)
            {
                if (State != AreaState.Idle)
                {
                    // Changes that follow from an undo or redo are part of it, not a new step.
                    CurrentCommand = new Command(caption, owner, false);
                }
                else
                {
                    CurrentCommand = new Command(caption, owner, isVisible);
                    State = AreaState.Recording;
                    CommandStart?.Invoke(this, new CommandStartEventArgs(CommandType.Commit));
                }
            }
            else
            {
                // Joining the open command keeps that command's caption, owner and visibility, so
                // the arguments of this call are not used.
                _nestedScopes++;
            }

            var command = CurrentCommand;
            // Example: an outer Start captures level 0, and an inner Start raises the count to 1
            // and captures 1. After the inner Commit the count is back to 0, so disposing the
            // inner scope does nothing (0 >= 1 fails). Disposing it uncommitted (1 >= 1) rolls
            // back the whole command, undoing inner and outer changes together.
            var level = _nestedScopes;
            return new Finalizer(() =>
            {
                // Once the command is committed or rolled back, CurrentCommand is null or a
                // different command, so a later dispose does nothing.
                if (ReferenceEquals(CurrentCommand, command) && _nestedScopes >= level)
                {
                    Rollback();
                }
            });
        }

        /// <summary>
        /// Commit and Rollback call this first; it throws unless a command is open.
        /// </summary>
        public void AssertCommand()
        {
            if (CurrentCommand == null)
            {
                throw new InvalidOperationException("No undo/redo command is started: call Start before changing an undoable value.");
            }
        }

        public void Commit()
        {
            AssertCommand();
            // An inner scope only lowers the count; the command stays open until the outermost
            // scope commits.
            if (_nestedScopes > 0)
            {
                _nestedScopes--;
                return;
            }
            var command = CurrentCommand;
            command.Commit();
            CurrentCommand = null;
            // A command opened during an undo, redo or rollback never set State to Recording. Its
            // changes are committed to the members but kept out of the history and the events.
            if (State != AreaState.Recording)
            {
                return;
            }
            State = AreaState.Idle;
            if (command.IsVisible)
            {
                _undoCommands.Add(command);
                _redoCommands.Clear();
            }
            CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Commit));
            // An invisible commit raises CommandDone but not HistoryChanged, because neither list
            // changed.
            if (command.IsVisible)
            {
                OnHistoryChanged();
            }
        }

        /// <summary>
        /// Restores the values from before the open command and forgets it.
        /// </summary>
        public void Rollback()
        {
            AssertCommand();
            // Rollback drops all nested scopes at once, so the outer scopes' later disposes find
            // no command, and a Commit on them throws from AssertCommand.
            _nestedScopes = 0;
            var command = CurrentCommand;
            CurrentCommand = null;
            var state = State;
            // With State set to Undoing, any Start triggered by the restored values opens an
            // invisible command rather than a new recording.
            State = AreaState.Undoing;
            try
            {
                command.Rollback();
            }
            finally
            {
                // A recording returns to Idle. A command opened during Undo or Redo keeps that
                // outer state, which the outer call's own finally then resets.
                State = state == AreaState.Recording ? AreaState.Idle : state;
            }
            if (state != AreaState.Recording)
            {
                return;
            }
            // Raised only when a recording was rolled back, with true as the second argument, as
            // in the canceled Undo and Redo paths.
            CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Commit, true));
        }

        public void Undo()
        {
            if (!CanUndo)
            {
                throw new InvalidOperationException("There is nothing to undo.");
            }
            AssertNoCommand();
            var startArgs = new CommandStartEventArgs(CommandType.Undo);
            CommandStart?.Invoke(this, startArgs);
            if (startArgs.Canceled)
            {
                // A canceled undo still raises CommandDone, flagged true, so the CommandStart just
                // raised gets a matching end.
                CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Undo, true));
                return;
            }

            var command = _undoCommands[_undoCommands.Count - 1];
            State = AreaState.Undoing;
            try
            {
                command.Undo();
            }
            finally
            {
                State = AreaState.Idle;
            }
            // The command moves to the redo list only after command.Undo returns; if that call
            // throws, both lists stay as they were.
            _undoCommands.RemoveAt(_undoCommands.Count - 1);
            _redoCommands.Add(command);
            CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Undo));
            OnHistoryChanged();
        }

        public void Redo()
        {
            if (!CanRedo)
            {
                throw new InvalidOperationException("There is nothing to redo.");
            }
            AssertNoCommand();
            var startArgs = new CommandStartEventArgs(CommandType.Redo);
            CommandStart?.Invoke(this, startArgs);
            if (startArgs.Canceled)
            {
                CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Redo, true));
                return;
            }

            // Mirrors Undo: the last redo command is replayed with State set to Redoing, and only
            // then moved back onto the undo list.
            var command = _redoCommands[_redoCommands.Count - 1];
            State = AreaState.Redoing;
            try
            {
                command.Redo();
            }
            finally
            {
                State = AreaState.Idle;
            }
            _redoCommands.RemoveAt(_redoCommands.Count - 1);
            _undoCommands.Add(command);
            CommandDone?.Invoke(this, new CommandDoneEventArgs(CommandType.Redo));
            OnHistoryChanged();
        }

        public void ClearHistory()
        {
            // Leaves an open command untouched, and raises HistoryChanged even when both lists
            // were already empty.
            _undoCommands.Clear();
            _redoCommands.Clear();
            OnHistoryChanged();
        }

        /// <summary>
        /// Captions of the commands that can be undone, the most recent first.
        /// </summary>
        public IEnumerable<string> GetUndoCommands()
        {
            // ToList copies the captions, so the result does not follow later commits, undos or
            // redos.
            return _undoCommands.AsEnumerable().Reverse().Select(c => c.Caption).ToList();
        }

        public IEnumerable<string> GetRedoCommands()
        {
            // Same ordering and copy as GetUndoCommands, so the command that Redo would apply next
            // comes first.
            return _redoCommands.AsEnumerable().Reverse().Select(c => c.Caption).ToList();
        }

        private void AssertNoCommand()
        {
            if (CurrentCommand != null)
            {
                throw new InvalidOperationException("The open command must be committed first.");
            }
        }

        private void OnHistoryChanged()
        {
            HistoryChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
