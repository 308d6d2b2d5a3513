/*
 * Wraps an applied aspect, with an optional data container, so that it can be compared, sorted and
 * used as a key by its display text. Equality and hash code both come from the aspect's ToString,
 * and the container plays no part in them. Ordering uses culture-sensitive comparison of the same
 * text, and only between aspects of the same proxy-aware type.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class AppliedAspectWrapper : IEquatable<AppliedAspectWrapper>, IComparable, IComparable<AppliedAspectWrapper>
    {
        public AppliedAspectWrapper(AppliedAspectBase aspect, IDataContainer dataContainer)
        {
            Container = dataContainer;
            Aspect = aspect;
        }

        /// <summary>
        /// The container is left null. Equality and ordering ignore the container, so this wrapper
        /// behaves the same as one built with a container.
        /// </summary>
        public AppliedAspectWrapper(AppliedAspectBase aspect) : this(aspect, null)
        {
        }

        public IDataContainer Container { get; }
        public AppliedAspectBase Aspect { get; }

        public override string ToString()
        {
            return Aspect.ToString();
        }

        /// <summary>
        /// Two distinct wrappers are equal when their aspect texts match exactly (ordinal string
        /// ==). So two different aspects with the same text count as equal.
        /// </summary>
        public virtual bool Equals(AppliedAspectWrapper other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return ToString() == other.ToString();
        }

        /// <summary>
        /// An exact runtime type match is required. A derived wrapper never equals a base wrapper,
        /// even with the same aspect text.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AppliedAspectWrapper)obj);
        }

        /// <summary>
        /// Kept consistent with Equals by hashing the same ToString text.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public static bool operator ==(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            // The static object.Equals returns true for two nulls and false for one null, and
            // otherwise calls the virtual Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// A null argument sorts before this instance. Any other runtime type throws rather than
        /// returning an order.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (ReferenceEquals(this, obj))
            {
                return 0;
            }

            if (obj.GetType() != GetType())
            {
                throw new ArgumentException("Type mismatch between both objects");
            }

            return CompareTo((AppliedAspectWrapper)obj);
        }

        /// <summary>
        /// Aspects of different proxy-aware types cannot be ordered and throw. Otherwise the order
        /// is culture-sensitive, so it can disagree with the ordinal equality above, and it can
        /// vary with the current culture.
        /// </summary>
        public int CompareTo(AppliedAspectWrapper other)
        {
            if (other == null)
            {
                return 1;
            }

            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            if (other.Aspect.ProxyAwareType != Aspect.ProxyAwareType)
            {
                throw new ArgumentException("Type mismatch between the wrapped aspects in both objects");
            }

            return string.Compare(Aspect.ToString(), other.Aspect.ToString(), StringComparison.CurrentCulture);
        }

        public static bool operator <(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            // Comparer.Default handles nulls before calling CompareTo. A null sorts below any
            // wrapper, and two nulls compare equal.
            return Comparer<AppliedAspectWrapper>.Default.Compare(left, right) < 0;
        }

        public static bool operator >(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            return Comparer<AppliedAspectWrapper>.Default.Compare(left, right) > 0;
        }

        public static bool operator <=(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            return Comparer<AppliedAspectWrapper>.Default.Compare(left, right) <= 0;
        }

        public static bool operator >=(AppliedAspectWrapper left, AppliedAspectWrapper right)
        {
            return Comparer<AppliedAspectWrapper>.Default.Compare(left, right) >= 0;
        }
    }
}
