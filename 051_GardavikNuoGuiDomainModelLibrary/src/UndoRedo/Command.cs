/*
 * Concrete event arguments for undo/redo commands: a done notice that may carry a cancel flag, and
 * a start notice that handlers may cancel.
 */
using System;
using Gardavik.Elements.Common;
using System.Globalization;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
	public class CommandDoneEventArgs : CommandEventArgs
    {
		internal CommandDoneEventArgs(CommandType type, bool canceled = false) : base(type, canceled)
		{
		}
	}

	public class CommandStartEventArgs : CommandEventArgs
    {
        public void Cancel()
        {
            // Commit start events cannot be cancelled; calling Cancel on one throws and leaves
            // Canceled false.
            if (CommandType == CommandType.Commit)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Cannot cancel a {0} event.", CommandType.Commit));
            }
            Canceled = true;
        }

        internal CommandStartEventArgs(CommandType type) : base(type, false)
        {
        }
	}
}
