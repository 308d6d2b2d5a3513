/*
 * Runs the callback on Dispose and marks itself done only after the callback returns, so a later
 * Dispose does nothing unless the callback threw.
 */
using System;

namespace Gardavik.Elements.Common
{
    public sealed class Finalizer : IDisposable
    {
        private bool _disposed;
        private readonly Action _callback;

        public Finalizer(Action callback)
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
            _disposed = true;
        }
    }
}
