using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
	/// <summary>
	/// Data holder containing the state refering to the hour of a day.
	/// </summary>
	/// <typeparam name="TScheduleState">Exact this type denotes the desired days's state.</typeparam>
	[Serializable]
	public class ScheduleHour<TScheduleState> : DomainObject
	{
		/// <summary>
		/// Not composite: the state is held as a value and not as an owned child object.
		/// </summary>
		private readonly DomainProperty<TScheduleState> _hourlyState = new DomainProperty<TScheduleState>("HourlyState", false);

		/// <summary>
		/// Gets or sets the state of the hour, e.g. modeling production or no production at all.
		/// </summary>
		/// <value>The hourly operation mode.</value>
		public virtual TScheduleState HourlyState
		{
			get { return _hourlyState.Value; }
			set { _hourlyState.Value = value; }
		}


		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public virtual bool Equals(ScheduleHour<TScheduleState> other)
		{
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
			// Static object.Equals handles null states, and for reference types it calls the
			// state's own Equals.
			return Equals(other.HourlyState, HourlyState);
		}


		/// <summary>
		/// Tests whether the specified object is a <see cref="ScheduleHour{TScheduleState}"/> and whether it is equal to the current object.
		/// </summary>
		/// <param name="obj">The specified object to tests.</param>
		/// <returns>True if the specified object is a <see cref="ScheduleHour{TScheduleState}"/> and is equal to the current object, otherwise false.</returns>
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
			return Equals(obj as ScheduleHour<TScheduleState>);
		}

		/// <summary>
		/// Returns a hash code that should be used as an identity function.
		/// </summary>
		/// <returns>Hashcode, subclass-specific.</returns>
		public override int GetHashCode()
		{
			unchecked
			{
				// A state equal to default hashes to 0, which avoids calling GetHashCode on a null
				// reference-type state.
				return (base.GetHashCode() * 397) ^ (Equals(HourlyState, default(TScheduleState)) ? 0 : HourlyState.GetHashCode());
			}
		}

		/// <summary>
		/// Equality comparison between 2 <see cref="ScheduleHour{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are equal, <c>false</c> otherwise.</returns>
		public static bool operator ==(ScheduleHour<TScheduleState> left, ScheduleHour<TScheduleState> right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Non-equality comparison between 2 <see cref="ScheduleHour{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are not equal, <c>false</c> otherwise.</returns>
		public static bool operator !=(ScheduleHour<TScheduleState> left, ScheduleHour<TScheduleState> right)
		{
			return !Equals(left, right);
		}
	}
}
