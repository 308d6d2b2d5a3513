using System;
using System.Data.Common;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Base class for a mutable user type.
    /// </summary>
    public abstract class MutableUserTypes : IUserType
    {
        /// <summary>
        /// Gets an array of CLR Types that value or instances of this type can be cast to.
        /// </summary>
        /// <value>
        /// The returned type.
        /// </value>
        public abstract Type ReturnedType { get; }

        /// <summary>
        /// Gets an array of <see cref="SqlType"/>'s that map this UserType to native types.
        /// </summary>
        /// <value>
        /// The SQL types.
        /// </value>
        public abstract SqlType[] SqlTypes { get; }

        /// <summary>
        /// Compare two instances of the class mapped by this type for persistence "equality" (equality of persistent state).
        /// </summary>
        /// <param name="x">The first instance.</param>
        /// <param name="y">The second instance.</param>
        /// <returns>
        ///   <c>true</c> if both instances are equal; otherwise, <c>false</c>.
        /// </returns>
        public virtual new bool Equals(object x, object y)
        {
            // Reference equality first covers both being null; otherwise both must be non-null and
            // equal by value.
            return x == y || (x != null && y != null && x.Equals(y));
        }

        /// <summary>
        /// Returns a hash code based on an instance, ensuring that the hash is consistent with the notion of equality defined by the Equals() method.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <returns>
        /// A hash code based on an instance.
        /// </returns>
        public virtual int GetHashCode(object x)
        {
            // Null hashes to 0, consistent with Equals treating two nulls as equal.
            return x == null ? 0 : x.GetHashCode();
        }

        /// <summary>
        /// Retrieve an instance of the mapped class from a ADO.NET resultset.
        /// </summary>
        /// <param name="rs">The db data reader.</param>
        /// <param name="names">The persistent column names.</param>
        /// <param name="session">Is the session event source implementor of current run.</param>
        /// <param name="owner">The owner.</param>
        public abstract object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner);

        /// <summary>
        /// Write an instance of the mapped class to a prepared statement.
        /// </summary>
        /// <param name="cmd">The db command.</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        /// <param name="session">Is the session event source implementor of current run.</param>
        public abstract void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session);

        /// <summary>
        /// During merge, replace the existing (target) value in the entity we are merging to
        /// with a new (original) value from the detached entity we are merging.For immutable
        /// objects, or null values, it is safe to simply return the first parameter.For
        /// mutable objects, it is safe to return a copy of the first parameter.However,
        /// since composite user types often define component values, it might make sense
        /// to recursively replace component values in the target object.
        /// </summary>
        /// <param name="original">The original object.</param>
        /// <param name="target">The target.</param>
        /// <param name="owner">The owner.</param>
        public object Replace(object original, object target, object owner)
        {
            // Merge takes the detached value through DeepCopy, so mutable subclasses never share
            // an instance with the detached entity.
            return DeepCopy(original);
        }

        /// <summary>
        /// Reconstruct an object from the cacheable representation. At the very least this
        /// method should perform a deep copy if the type is mutable.(optional operation)
        /// </summary>
        /// <param name="cached">The cached.</param>
        /// <param name="owner">The owner.</param>
        public virtual object Assemble(object cached, object owner)
        {
            // Cached values are copied on the way out of the cache, so an entity cannot alter the
            // cached state.
            return DeepCopy(cached);
        }

        /// <summary>
        /// Transform the object into its cacheable representation. At the very least this
        /// method should perform a deep copy if the type is mutable.(optional operation)
        /// </summary>
        /// <param name="value">The object to be disassembled.</param>
        /// <returns>
        /// the disassembled, deep cloned object
        /// </returns>
        public virtual object Disassemble(object value)
        {
            // Values are copied on the way into the cache for the same reason.
            return DeepCopy(value);
        }

        /// <summary>
        /// Gets a value indicating whether this user type is mutable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is mutable; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsMutable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Return a deep copy of the persistent state, stopping at entities and at collections. It is not necessary to copy references
        /// to other entities or collections).must return the given value if the type is immutable.
        /// </summary>
        /// <param name="value">The object to be cloned, which me be null.</param>
        /// <returns>A deep copy.</returns>
        public abstract object DeepCopy(object value);
    }
}
