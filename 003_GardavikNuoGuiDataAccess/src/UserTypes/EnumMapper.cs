using System.Data.Common;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Type;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Class to provide enum mapper using value type.
    /// </summary>
    public class EnumMapper<TEnum> : EnumStringType
    {
        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        public EnumMapper() : base(typeof(TEnum))
        {
        }

        /// <summary>
        /// Retrieve an instance of the mapped class from a ADO.NET resultset.
        /// </summary>
        /// <param name="rs">The result set.</param>
        /// <param name="name">The names.</param>
        /// <param name="session">The session.</param>
        /// <returns>
        /// Retrieve an instance
        /// </returns>
        public override object NullSafeGet(DbDataReader rs, string name, ISessionImplementor session)
        {
            // NULL columns map to the enum's default value (usually its zero member) instead of
            // null, so non-nullable enum properties can load.
            var value = base.NullSafeGet(rs, name, session);
            if (value == null)
            {
                value = default(TEnum);
            }
            return value;
        }
    }
}
