using System;
using System.Data.Common;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.Type;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Class represents a custom user type.
    /// </summary>
    public class UriUserType : ImmutableUserType
    {
        /// <summary>
        /// Gets an array of CLR Types that value or instances of this type can be cast to.
        /// </summary>
        /// <value>
        /// The returned type.
        /// </value>
        public override Type ReturnedType
        {
            get
            {
                return typeof(Uri);
            }
        }

        /// <summary>
        /// Gets an array of <see cref="SqlType"/>'s that map this UserType to native types.
        /// </summary>
        /// <value>
        /// The SQL types.
        /// </value>
        public override SqlType[] SqlTypes
        {
            get
            {
                return new[] 
                { 
                    new SqlType(System.Data.DbType.String)
                };
            }
        }

        /// <summary>
        /// Retrieve an instance of the mapped class from a ADO.NET resultset.
        /// </summary>
        /// <param name="rs">The rs.</param>
        /// <param name="names">The names.</param>
        /// <param name="session">Is the session event source implementor of current run.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>
        /// Retrieve an instance
        /// </returns>
        public override object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            var value = (string)NHibernateUtil.String.NullSafeGet(rs, names, session);

            // Both NULL and an empty string read as no Uri; an empty value cannot be parsed as an
            // absolute Uri.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            // The stored text may be an absolute or a relative URI; it is read back as written.
            return new Uri(value, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Write an instance of the mapped class to a prepared statement.
        /// </summary>
        /// <param name="cmd">The db command.</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        /// <param name="session">Is the session event source implementor of current run.</param>
        public override void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            // OriginalString keeps the text exactly as it was given, so it reads back unchanged; a
            // null Uri is written as NULL.
            NHibernateUtil.String.NullSafeSet(cmd, ((Uri)value)?.OriginalString, index, session);
        }
    }
}
