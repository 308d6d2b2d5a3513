/*
 * Abstract base for command event arguments: it fixes the command type at construction and lets
 * only subclasses change the Canceled flag afterwards.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
#pragma warning disable CA1051 // Do not declare visible instance fields
    public abstract class CommandEventArgs : EventArgs
	{
		public readonly CommandType CommandType;

        public bool Canceled { get; protected set; }

		internal CommandEventArgs(CommandType type, bool canceled)
		{
			CommandType = type;
            Canceled = canceled;
        }
	}
#pragma warning restore CA1051 // Do not declare visible instance fields
}
