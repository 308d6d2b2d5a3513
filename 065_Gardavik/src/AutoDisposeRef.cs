/*
 * Holds one disposable value and disposes it when the wrapper is disposed; op_MemberSelection
 * returns that value for direct use.
 */
using System;

internal class AutoDisposeRef<T> : IDisposable where T : IDisposable
{
    private T _p;

    public AutoDisposeRef(T p)
    {
        _p = p;
    }

    private void CleanUp()
    {
        IDisposable p = _p;
        if (p != null)
            p.Dispose();
    }

    public T op_MemberSelection() { return _p; }

    /// <summary>
    /// Called with true from Dispose; a false argument leaves the held value untouched.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            IDisposable p = _p;
            if (p != null)
                p.Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
