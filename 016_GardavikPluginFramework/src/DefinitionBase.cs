/*
 * Identifies every definition by its TypeId. Equality, the hash code and the == and != operators
 * all reduce to comparing TypeId, so definitions can act as set members and dictionary keys by id.
 */
using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Base class for all definition types.
	/// </summary>
	public abstract class DefinitionBase : IFrameworkObject, IEquatable<DefinitionBase>
	{
		/// <summary>
		/// Gets the id of the type of definition.
		/// </summary>
		public abstract Guid TypeId { get; }

		/// <summary>
		/// Gets the caption of the definition.
		/// </summary>
		public abstract String Caption { get; }

		/// <summary>
		/// Perform plugin specific validation on call
		/// </summary>
		public virtual void Validate()
		{
			// Default implementation does nothing
		}

		#region Implementation of IEquatable<DefinitionBase>

		/// <summary>
		/// Equalses the specified other.
		/// </summary>
		/// <param name="other">The other.</param>
		public Boolean Equals(DefinitionBase other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// The typed overload compares TypeId only, whatever the runtime types of the two
			// definitions.
			return Object.Equals(TypeId, other.TypeId);
		}

		#endregion

        #region Overrides of Object

        /// <inheritdoc cref="DefinitionBase.Equals(Gardavik.Plugin.Framework.DefinitionBase)"/>
        public override Boolean Equals(Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// The Object overload also requires the same runtime type, so two different definition
			// classes that report the same TypeId are unequal here.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((DefinitionBase) obj);
		}

		/// <inheritdoc cref="System.Object.GetHashCode()"/>
		public override Int32 GetHashCode()
		{
			// Equal TypeIds give equal hashes, which keeps hashing consistent with both Equals
			// overloads.
			return TypeId.GetHashCode();
		}
		#endregion

		/// <inheritdoc cref="DefinitionBase.Equals(Gardavik.Plugin.Framework.DefinitionBase)"/>
		public static Boolean operator ==(DefinitionBase left, DefinitionBase right)
		{
			// Object.Equals(left, right) treats two nulls as equal and a single null as unequal,
			// then calls left.Equals(Object), so the runtime-type check also applies to ==.
			return Equals(left, right);
		}

		/// <inheritdoc cref="DefinitionBase.Equals(Gardavik.Plugin.Framework.DefinitionBase)"/>
		public static Boolean operator !=(DefinitionBase left, DefinitionBase right)
		{
			return !Equals(left, right);
		}
    }
}
