/*
 * Event data telling how a run ended: whether it was killed and whether it succeeded. The
 * one-argument constructor sets HasSucceeded to false.
 */
using System;

namespace Gardavik.NuoGui.Wizards.Library
{
    public class HasEndedEventArgs : EventArgs
    {
        public bool IsKilled { get; private set; }
        public bool HasSucceeded { get; private set; }

        public HasEndedEventArgs(bool isKilled) : this(isKilled, false)
        {
        }

        public HasEndedEventArgs(bool isKilled, bool hasSucceeded)
        {
            IsKilled = isKilled;
            HasSucceeded = hasSucceeded;
        }
    }
}
