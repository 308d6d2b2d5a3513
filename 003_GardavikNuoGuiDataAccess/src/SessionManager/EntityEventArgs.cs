using System;
using NHibernate.Event;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// Arguments for entity event from session.
    /// </summary>
    internal class EntityEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of <see cref="EntityEventArgs"/> class.
        /// </summary>
        /// <param name="entity">The entity.</param>
        internal EntityEventArgs(object entity)
        {
            // The entity NHibernate reported; it may be a proxy.
            Entity = entity;
        }

        /// <summary>
        /// Gets the <see cref="Entity"/>.
        /// </summary>
        internal object Entity { get; private set; }
    }
}
