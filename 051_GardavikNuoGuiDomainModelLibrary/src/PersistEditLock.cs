using System;
using System.Threading;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library
{
	/// <summary>
	/// A lock that prevents edit access when persisting.
	/// </summary>
	public class PersistEditLock : IDisposable
	{
		public PersistEditLock()
			: this(CreateInternalLock(), Timeout.Infinite)
		{
		}

		/// <summary>
		/// Every acquire waits at most this long; the public constructor passes Timeout.Infinite,
		/// so its acquires wait without limit.
		/// </summary>
		internal PersistEditLock(ReaderWriterLockSlim internalLock, int timeoutMilliseconds)
		{
			_internalLock = internalLock;
			_timeoutMilliseconds = timeoutMilliseconds;
		}

		internal static ReaderWriterLockSlim CreateInternalLock()
		{
			// SupportsRecursion lets a thread re-enter edit access it already holds, and lets the
			// persist-lock holder also take edit access.
			return new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
		}

		public bool IsPersistLockHeld
		{
			get { return this._internalLock.IsWriteLockHeld; }
		}

		/// <summary>
		/// Edit access is the shared read side, so many edits can run together while persisting,
		/// the exclusive write side, waits for all of them.
		/// </summary>
		public virtual IDisposable AcquireEditLock()
		{
			return this._internalLock.AcquireReaderLock(_timeoutMilliseconds);
		}

		public virtual void ReleaseEditLock()
		{
			// A release on a thread holding no read lock is ignored instead of throwing.
			if (_internalLock.IsReadLockHeld)
			{
				this._internalLock.ExitReadLock();
			}
		}

		public virtual IDisposable AcquirePersistLock()
		{
			return this._internalLock.AcquireWriterLock(_timeoutMilliseconds);
		}

		public virtual void ReleasePersistLock()
		{
			this._internalLock.ExitWriteLock();
		}

		#region IDisposable implementation
		/// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases unmanaged and - optionally - managed resources.</summary>
		/// <param name="disposing"><c>True</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					this._internalLock.Dispose();
				}

				this._disposed = true;
			}
		}
		#endregion

		private readonly ReaderWriterLockSlim _internalLock;
		private readonly int _timeoutMilliseconds;
		private bool _disposed;
	}
}
