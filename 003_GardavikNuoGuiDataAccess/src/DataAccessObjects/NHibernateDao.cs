using NHibernate;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DataAccess.DataAccessObjects
{
    /// <summary>
    /// Encapsulates data access for NHibernate-managed Domain objects
    /// </summary>
    public class NHibernateDao
    {
        private readonly ISession _session;

        /// <summary>
        /// The session is owned by the caller; this class never opens or disposes it.
        /// </summary>
        internal NHibernateDao(ISession session)
        {
            _session = session;
        }

        /// <summary>
        /// Get the first <see cref="DomainObject"/> of the specified type, or null if there are none.
        /// </summary>
        /// <typeparam name="TDomainObject">Type of requested object</typeparam>
        /// <param name="loadComplete">If true, all references and collections will also be loaded.</param>
        /// <returns>The first object of the requested type, or null</returns>
        public TDomainObject GetFirstOrNull<TDomainObject>(bool loadComplete) where TDomainObject : DomainObject
        {
            var criteria = _session.CreateCriteria(typeof(TDomainObject));
            // Limits the query to one row so UniqueResult cannot fail on a table holding several
            // records of the type.
            criteria.SetMaxResults(1);
            using (var tx = _session.BeginTransaction())
            {
                var returnValue = criteria.UniqueResult<TDomainObject>();
                if (returnValue != null && loadComplete)
                {
                    // Eager loading happens inside the transaction so lazy references are resolved
                    // while the session still holds it.
                    returnValue.LoadEager();
                }
                tx.Commit();
                return returnValue;
            }
        }
    }
}
