/*
 * Holds one command's changes as member-and-change pairs, in the order the members first enlisted,
 * matched by reference identity rather than Equals. Commit and Redo walk the pairs forward, while
 * Undo and Rollback walk them backward. Only Commit, Undo and Redo then tell members implementing
 * IChangedNotification what happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// One undoable step: the members enlisted while it was open, each with its recorded change.
    /// </summary>
    public class Command
    {
        private readonly List<KeyValuePair<IUndoRedoMember, IChange>> _changes = new List<KeyValuePair<IUndoRedoMember, IChange>>();

        /// <summary>
        /// Internal, so commands are created by the area's Start, which decides IsVisible.
        /// </summary>
        internal Command(string caption, object owner, bool isVisible)
        {
            Caption = caption;
            Owner = owner;
            IsVisible = isVisible;
        }

        public string Caption { get; private set; }

        public object Owner { get; private set; }

        public bool IsVisible { get; private set; }

        public bool IsEnlisted(IUndoRedoMember member)
        {
            return _changes.Any(c => ReferenceEquals(c.Key, member));
        }

        public IChange this[IUndoRedoMember member]
        {
            // For a member that is not enlisted, FirstOrDefault yields a default pair, so the
            // getter returns null instead of throwing.
            get { return _changes.FirstOrDefault(c => ReferenceEquals(c.Key, member)).Value; }
            set
            {
                // A null member is rejected, but a null change is stored as given.
                if (member == null)
                {
                    throw new ArgumentNullException(nameof(member));
                }
                var index = _changes.FindIndex(c => ReferenceEquals(c.Key, member));
                if (index >= 0)
                {
                    // Replacing in place keeps the member at its first-enlisted position, and that
                    // position decides its place in every replay.
                    _changes[index] = new KeyValuePair<IUndoRedoMember, IChange>(member, value);
                }
                else
                {
                    _changes.Add(new KeyValuePair<IUndoRedoMember, IChange>(member, value));
                }
            }
        }

        internal void Commit()
        {
            foreach (var change in _changes)
            {
                change.Key.OnCommit(change.Value);
            }
            Notify(CommandType.Commit);
        }

        /// <summary>
        /// Members are restored in the reverse order of their enlistment.
        /// </summary>
        internal void Undo()
        {
            for (var i = _changes.Count - 1; i >= 0; i--)
            {
                _changes[i].Key.OnUndo(_changes[i].Value);
            }
            Notify(CommandType.Undo);
        }

        internal void Redo()
        {
            foreach (var change in _changes)
            {
                change.Key.OnRedo(change.Value);
            }
            Notify(CommandType.Redo);
        }

        internal void Rollback()
        {
            // Restores the members just as Undo does but skips Notify, so IChangedNotification
            // members hear nothing of a rollback.
            for (var i = _changes.Count - 1; i >= 0; i--)
            {
                _changes[i].Key.OnUndo(_changes[i].Value);
            }
        }

        private void Notify(CommandType type)
        {
            foreach (var change in _changes)
            {
                (change.Key as IChangedNotification)?.OnChanged(type, change.Value);
            }
        }
    }
}
