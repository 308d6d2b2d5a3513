using System;

namespace Gardavik.NuoGui.Views.Library.UndoRedo
{
    /// <summary>
    /// The number of commands to undo or redo at once: the chosen one and all listed before it.
    /// </summary>
    public class CommandSelectedArgs : EventArgs
    {
        public CommandSelectedArgs(int amount)
        {
            Amount = amount;
        }

        public int Amount { get; }
    }
}
