/*
 * Reads entities of type T through the NHibernate session it is given, building a criteria query
 * for T and adding each supplied criterion as a restriction.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

namespace Gardavik.NuoGui.DataAccess.DataAccessObjects
{
    public class NHibernateDao<T>
    {
        private readonly ISession _session;

        internal NHibernateDao(ISession session)
        {
            _session = session;
        }

        public List<T> GetAll()
        {
            return GetByCriteria();
        }

        protected List<T> GetByCriteria(params ICriterion[] criterion)
        {
            var criteria = _session.CreateCriteria(typeof(T));

            // GetAll passes no criterions, so the query has no restrictions.
            foreach (var expression in criterion)
            {
                criteria.Add(expression);
            }

            return criteria.List<T>() as List<T>;
        }
    }
}
