using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
	/// <summary>
	/// Data holder covering a single day defining a schedule state per hour via <see cref="ScheduleHour{TScheduleState}"/>.
	/// </summary>
	/// <typeparam name="TScheduleState">Any value type in order to denote a schedule state.</typeparam>
	[Serializable]
	public class ScheduleDay<TScheduleState> : DomainObject
	{
		/// <summary>
		/// The number of hours per day.
		/// </summary>
		public const int NumHours = 24;

		/// <summary>
		/// A composite property, so each day owns its hour objects.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<ScheduleHour<TScheduleState>>> _hours = new DomainProperty<IAssociationCollection<ScheduleHour<TScheduleState>>>("Hours", true);

		/// <summary>
		/// Gets or sets the hours.
		/// </summary>
		/// <value>The hours.</value>
		[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "Reviewed. Suppression is OK here.")]
		public virtual IAssociationCollection<ScheduleHour<TScheduleState>> Hours
		{
			get { return _hours.Value; }
			set { _hours.Value = value; }
		}



		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public virtual bool Equals(ScheduleDay<TScheduleState> other)
		{
			// The same check order as ScheduleData: base equality short-circuits to true before
			// the hours are compared.
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			if (base.Equals(other))
			{
				return true;
			}
			return EqualsHours(other.Hours);
		}

		private bool EqualsHours(IAssociationCollection<ScheduleHour<TScheduleState>> other)
		{
			if (other == null)
			{
				return false;
			}
			// Hours are compared by position, with both counts required to match.
			if (Hours == null || Hours.Count != other.Count)
			{
				return false;
			}
			for (var i = 0; i < Hours.Count; i++)
			{
				if (!Hours[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Tests whether the specified object is a <see cref="ScheduleDay{TScheduleState}"/> and whether it is equal to the current object.
		/// </summary>
		/// <param name="obj">The specified object to tests.</param>
		/// <returns>True if the specified object is a <see cref="ScheduleDay{TScheduleState}"/> and is equal to the current object, otherwise false.</returns>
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
			return Equals(obj as ScheduleDay<TScheduleState>);
		}

		/// <summary>
		/// Returns a hash code that should be used as an identity function.
		/// </summary>
		/// <returns>Hashcode, subclass-specific.</returns>
		public override int GetHashCode()
		{
			unchecked
			{
				// A null hours list contributes 0 to the hash.
				return (base.GetHashCode() * 397) ^ (Hours != null ? GetHoursHashCode() : 0);
			}
		}

		private int GetHoursHashCode()
		{
			var result = 0;
			if (Hours != null)
			{
				for (var i = 0; i < Hours.Count; i++)
				{
					var hour = Hours[i];
					// Weighting by (i + 1) makes the hash order-dependent, matching the positional
					// comparison in EqualsHours.
					result = (result * 397) ^ (hour != null ? hour.GetHashCode() * (i + 1) : 0);
				}
			}
			return result;
		}

		/// <summary>
		/// Equality comparison between 2 <see cref="ScheduleDay{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are equal, <c>false</c> otherwise.</returns>
		public static bool operator ==(ScheduleDay<TScheduleState> left, ScheduleDay<TScheduleState> right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Non-equality comparison between 2 <see cref="ScheduleDay{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are not equal, <c>false</c> otherwise.</returns>
		public static bool operator !=(ScheduleDay<TScheduleState> left, ScheduleDay<TScheduleState> right)
		{
			return !Equals(left, right);
		}
	}
}
