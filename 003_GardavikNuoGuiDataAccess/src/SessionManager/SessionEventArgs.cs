using System;
using NHibernate;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// Arguments for when session changes.
    /// </summary>
    public class SessionEventArgs : EventArgs
    {
        /// <summary>
        /// Null when the session was closed.
        /// </summary>
        private readonly ISession _session;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionEventArgs"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public SessionEventArgs(ISession session)
        {
            _session = session;
        }

        /// <summary>
        /// Gets the session.
        /// </summary>
        public ISession Session
        {
            get
            {
                return _session;
            }
        }
    }
}
