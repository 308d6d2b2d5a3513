using System;
using System.Threading;

namespace Gardavik.Elements.Common
{
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// Enters the read lock; disposing the result leaves it. Throws TimeoutException when the lock is not had in time.
        /// </summary>
        public static IDisposable AcquireReaderLock(this ReaderWriterLockSlim rwLock, int millisecondsTimeout)
        {
            if (!rwLock.TryEnterReadLock(millisecondsTimeout))
            {
                throw new TimeoutException("The read lock could not be acquired in time.");
            }
            return new Finalizer(rwLock.ExitReadLock);
        }

        public static IDisposable AcquireWriterLock(this ReaderWriterLockSlim rwLock, int millisecondsTimeout)
        {
            if (!rwLock.TryEnterWriteLock(millisecondsTimeout))
            {
                throw new TimeoutException("The write lock could not be acquired in time.");
            }
            return new Finalizer(rwLock.ExitWriteLock);
        }
    }
}
