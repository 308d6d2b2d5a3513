/*
 * Wraps an exception in event arguments so that subscribers to an error event can read it through
 * the Exception property.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	public class ErrorEventArgs : EventArgs
	{
	    private readonly Exception _exception;

        
        public ErrorEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public virtual Exception Exception
        {
            get { return _exception; }
        }
    }
}
