/*
 * Turns a postpone request into a scope. Creation publishes true on the event and Dispose
 * publishes false, so a using block over Lock brackets the work.
 */
using System;

namespace Gardavik.NuoGui.Presenters.Library.SaveReminder
{
    /// <summary>
    /// Postpones the save reminder until the returned guard is disposed.
    /// </summary>
    public sealed class PostponedTimerGuard : IDisposable
    {
        private PostponedTimerRequestEvent _event;

        private PostponedTimerGuard(PostponedTimerRequestEvent postponedTimerRequestEvent)
        {
            _event = postponedTimerRequestEvent;
            _event.Publish(true);
        }

        public static IDisposable Lock(PostponedTimerRequestEvent postponedTimerRequestEvent)
        {
            return new PostponedTimerGuard(postponedTimerRequestEvent);
        }

        public void Dispose()
        {
            _event?.Publish(false);
            // Clearing the field makes repeat Dispose calls publish nothing more.
            _event = null;
        }
    }
}
