using System;
using System.Data.Common;
using System.Drawing;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.Type;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Class represents a custom user type.
    /// </summary>
    /// <remarks>
    /// AS-41216 since NhibernateUtil.Color is disabled by default.
    /// </remarks>
    public class ColorUserType : ImmutableUserType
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
                return typeof(Color);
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
                    new SqlType(System.Data.DbType.Int32)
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
            // A NULL column reads as null rather than as a colour.
            var rgb = (int?)NHibernateUtil.Int32.NullSafeGet(rs, names, session);

            if (!rgb.HasValue)
            {
                return null;
            }

            // The stored int is the packed ARGB value written by ToArgb, so alpha survives a round
            // trip.
            return Color.FromArgb(rgb.Value);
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
            var color = (Color?)value;
            // The colour is stored as one 32-bit ARGB integer; null is written as DB NULL.
            value = color == null ? null : color.Value.ToArgb() as int?;

            NHibernateUtil.Int32.NullSafeSet(cmd, value, index, session);
        }
    }
}
