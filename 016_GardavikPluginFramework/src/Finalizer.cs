/*
 * Runs a callback on the first Dispose only, undoing a change when a using block ends.
 */
using System;

namespace Gardavik.Plugin.Framework
{
    internal sealed class Finalizer : IDisposable
    {
        private bool _disposed;
        private readonly Action _callback;

        internal Finalizer(Action callback)
        {
            _callback = callback;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _callback();
            // Set only after the callback returns; if it throws, a later Dispose runs it again.
            _disposed = true;
        }
    }
}
