namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Base class for an immutable user type.
    /// </summary>
    public abstract class ImmutableUserType : MutableUserTypes
    {
        /// <summary>
        /// Gets a value indicating whether this user type is mutable.
        /// </summary>
        /// <value>
        ///   <c>false</c> since this instance is immutable.
        /// </value>
        public override bool IsMutable
        {
            get
            {
                // Immutable values can be shared between the entity and NHibernate's snapshot, so
                // dirty checking compares by Equals only.
                return false;
            }
        }

        /// <summary>
        /// Return a deep copy of the persistent state, stopping at entities and at collections.
        /// </summary>
        /// <param name="value">The object to be cloned.</param>
        /// <returns>A deep copy.</returns>
        public override object DeepCopy(object value)
        {
            // Returning the same instance is only valid because the value can never change after
            // creation.
            return value;
        }
    }
}
