using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
	/// <summary>
	/// This class is used to set up a validation rule for comparable entities which have a minimum value,
	/// a maximum value, or both
	/// </summary>
	[Serializable]
	public class RangeRule<TComparable> : IValidationRule where TComparable : struct, IComparable<TComparable>
	{
		#region Public methods, properties and events

		public RangeRule(TComparable? minimum, TComparable? maximum)
		{
			_minimum = minimum;
			_maximum = maximum;
		}

		/// <summary>
		/// Each bound tracks its property through PropertyChanged. A null property leaves that side
		/// unbounded.
		/// </summary>
		public RangeRule(DomainProperty<TComparable> minimum, DomainProperty<TComparable> maximum)
		{
			// Save minimum and maximum and subscribe to their PropertyChanged events
			if (minimum != null)
			{
				_minimum = minimum.Value;
				minimum.PropertyChanged += Minimum_PropertyChanged;
			}

			if (maximum != null)
			{
				_maximum = maximum.Value;
				maximum.PropertyChanged += Maximum_PropertyChanged;
			}
		}

		public bool TryValidate(object value, out string errorMessage)
		{
			// Not set
			if (value == null || !(value is TComparable || value is IDomainValueType<TComparable>))
			{
				errorMessage = string.Empty;
			}
			else
			{
				// Get the value to compare
				var property = (value is TComparable) ? (TComparable)value : ((IDomainValueType<TComparable>)value).Value;

				// Check Value
				if (((_minimum != null && _minimum.Value.CompareTo(property) > 0) ||
				(_maximum != null && _maximum.Value.CompareTo(property) < 0)))
				{
					// The message names only the bounds that are set.
					if (_minimum != null && _maximum != null)
					{
						errorMessage = string.Format(ValidationMessages.RangeRule_MustBeBetween, property, _minimum, _maximum);
					}
					else if (_minimum != null)
					{
						errorMessage = string.Format(ValidationMessages.RangeRule_MustBeGreaterThan, property, _minimum);
					}
					else
					{
						errorMessage = string.Format(ValidationMessages.RangeRule_MustBeLesserThan, property, _maximum);
					}
				}
				else
				{
					errorMessage = string.Empty;
				}
			}

			// Return true if no error message was written to errorMessage
			return string.IsNullOrEmpty(errorMessage);
		}
		#endregion

		#region Events
		private void Minimum_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The sender is cast, so it must be a DomainProperty<TComparable>, as the constructor
			// subscribes.
			_minimum = ((DomainProperty<TComparable>)sender).Value;
		}

		private void Maximum_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_maximum = ((DomainProperty<TComparable>)sender).Value;
		}
		#endregion

		#region Private fields
		private TComparable? _minimum;
		private TComparable? _maximum;
		#endregion
	}
}
