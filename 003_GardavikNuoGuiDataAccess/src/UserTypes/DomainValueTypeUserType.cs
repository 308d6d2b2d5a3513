using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Base class for creating a user type of a <see cref="IDomainValueType{TValue}" /> TypeConverter. Only <see cref="double" /> and <see cref="String" /> are supported.
    /// </summary>
    /// <typeparam name="TDomainValue">The type of the property.</typeparam>
    /// <remarks>
    /// This is what we use to write out all kind of value type to database and vice versa.
    /// </remarks>
    public class DomainValueTypeUserType<TDomainValue> : ImmutableUserType where TDomainValue : struct
    {
        private readonly Type _underlyingType;
        private readonly DbType _dbType;
        private readonly TypeConverter _converter;

        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        public DomainValueTypeUserType()
        {
            // The lookup is by the generic interface's simple name, so TDomainValue must implement
            // IDomainValueType of some TValue.
            Type domainValueTypeInterface = typeof(TDomainValue).GetInterface(typeof(IDomainValueType<>).Name);

            if (domainValueTypeInterface == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Type [{0}] has no implementation of [{1}].", typeof(TDomainValue), typeof(IDomainValueType<>)));
            }

            // TValue of the interface decides the column type and the target of the converter.
            _underlyingType = domainValueTypeInterface.GetGenericArguments()[0];
            _converter = TypeDescriptor.GetConverter(typeof(TDomainValue));

            // Only double and string underlying values have a column type; any other type fails
            // here when the mapping is built, not when data is read.
            if (_underlyingType == typeof(double))
            {
                _dbType = DbType.Double;
                return;
            }

            if (_underlyingType == typeof(string))
            {
                _dbType = DbType.String;
                return;
            }

            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "no [System.Data.DbType] specified for type [{0}].", _underlyingType));
        }

        /// <summary>
        /// Retrieve an instance of the mapped class from a ADO.NET reader.
        /// </summary>
        /// <param name="rs">The query.</param>
        /// <param name="names">The names.</param>
        /// <param name="session">The session.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>
        /// Retrieve an instance of the mapped class from a ADO.NET reader.
        /// </returns>
        public override object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            // The column is read as the underlying type, then turned into the domain value by the
            // TypeConverter of TDomainValue.
            object val = NHibernateUtil.GuessType(_underlyingType).NullSafeGet(rs, names, session, owner);
            val = _converter.ConvertFrom(val);
            return val;
        }

        /// <summary>
        /// Write an instance of the mapped class to an ADO.NET command.
        /// </summary>
        /// <param name="cmd">The command object.</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        /// <param name="session">The session.</param>
        public override void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            // The domain value goes to its underlying type before being written, the reverse of
            // NullSafeGet.
            value = _converter.ConvertTo(value, _underlyingType);
            NHibernateUtil.GuessType(_underlyingType).NullSafeSet(cmd, value, index, session);
        }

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
                return typeof(TDomainValue);
            }
        }

        /// <summary>
        /// Gets an array of <see cref="SqlType" />'s that map this UserType to native types.
        /// </summary>
        /// <value>
        /// The SQL types.
        /// </value>
        public override SqlType[] SqlTypes
        {
            get
            {
                return new SqlType[]
                    {
                        new SqlType(_dbType)
                    };
            }
        }
    }
}
