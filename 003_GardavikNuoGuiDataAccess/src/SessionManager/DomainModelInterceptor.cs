using System;
using NHibernate;
using NHibernate.Type;
using Gardavik.NuoGui.DataAccess.Properties;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// Interceptor of DomainModel.
    /// </summary>
    internal class DomainModelInterceptor : EmptyInterceptor
    {
        /// <summary>
        /// Occurs when an entity is set dirty from with in session.
        /// Subscriber will respond with updating the command manager.
        /// </summary>
        internal event EventHandler<EntityEventArgs> DirtyEntityFlushed;

        /// <summary>
        /// Called before an entity is flushed.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="id">The id.</param>
        /// <param name="currentState">The current state.</param>
        /// <param name="previousState">The previous state.</param>
        /// <param name="propertyNames">The property names.</param>
        /// <param name="types">The types.</param>
        /// <returns>
        ///   <c>false</c> always, because this interceptor shouldn't modify the entity data
        /// </returns>
        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, NHibernate.Type.IType[] types)
        {
            // Every dirty entity flush is reported to subscribers.
            OnDirtyEntityFlushed(entity);
            // Returning false tells NHibernate the state was not modified here.
            return false;
        }

        /// <summary>
        /// Called when an entity is set dirty.
        /// </summary>
        /// <param name="entity">The entity.</param>
        protected virtual void OnDirtyEntityFlushed(object entity)
        {
            var handler = DirtyEntityFlushed;
            if (handler != null)
            {
                var args = new EntityEventArgs(entity);
                handler(this, args);
            }
        }
    }
}
