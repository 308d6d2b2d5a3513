/*
 * Describes one calculation module for the UI. Its identity, display name and license code are
 * fixed at construction. The licensed, activated and highlighted flags can change, and they raise
 * PropertyChanged only when the value actually differs. Equality, hashing and the == and !=
 * operators all compare by Id alone, so separately built instances for the same module are
 * interchangeable in sets and lookups.
 */
using System;
using System.ComponentModel;


namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	public class CalculationModuleInfo : ICalculationModuleInfo, IEquatable<CalculationModuleInfo>, INotifyPropertyChanged
	{
		private bool _isLicensed;
		private bool _isActivated;
		private bool _isHighlighted;

		public CalculationModuleInfo(Guid id, string displayName, bool isVisible, bool isLicensed, bool isActivated, bool isHighlighted, string moduleLicenseCode, Library.Attributes.CalculationModuleType nativeModuleType)
		{
			Id = id;
			DisplayName = displayName;
			IsVisible = isVisible;

			_isLicensed = isLicensed;
			_isActivated = isActivated;
			_isHighlighted = isHighlighted;

			NativeModuleType = nativeModuleType;
			ModuleLicenseCode = moduleLicenseCode;
		}

		/// <summary>
		/// This is for inheriting classes.
		/// </summary>
		internal CalculationModuleInfo()
		{
		}

		#region ICalculationModuleInfo Members

		public virtual Guid Id { get; }
		public virtual string DisplayName { get; }
		public virtual bool IsVisible { get; }

		public virtual bool IsLicensed
		{
			get { return _isLicensed; }

			// Only code in the same assembly can change the license flag; to outside callers it is
			// read-only.
			internal set
			{
				if (_isLicensed != value)
				{
					_isLicensed = value;
					OnPropertyChanged(nameof(IsLicensed));
				}
			}
		}

		public virtual bool IsActivated
		{
			get { return _isActivated; }

			set
			{
				if (_isActivated != value)
				{
					_isActivated = value;
					OnPropertyChanged(nameof(IsActivated));
				}
			}
		}

		public virtual bool IsHighlighted
		{
			get { return _isHighlighted; }

			set
			{
				if (_isHighlighted != value)
				{
					_isHighlighted = value;
					OnPropertyChanged(nameof(IsHighlighted));
				}
			}
		}

		public string ModuleLicenseCode { get; }
		public Library.Attributes.CalculationModuleType NativeModuleType { get; }
		/// <summary>
		/// Any module type other than None counts as native.
		/// </summary>
		public bool IsNativeModule => NativeModuleType != Library.Attributes.CalculationModuleType.None;

		#endregion

		#region IEquatable<CalculationModuleInfo> Members

		/// <summary>
		/// Compares Id only, so display name, flags and runtime type are ignored here, unlike in
		/// the object overload.
		/// </summary>
		public bool Equals(CalculationModuleInfo other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			return other.Id.Equals(Id);
		}

		#endregion

		#region Equals/GetHashCode/==/!=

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
			// Requires an exact runtime type match, so through this overload a derived instance
			// never equals a base instance with the same Id.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((CalculationModuleInfo)obj);
		}

		public override int GetHashCode()
		{
			// Hashing on Id alone keeps hash codes consistent with both Equals overloads.
			return Id.GetHashCode();
		}

		public static bool operator ==(CalculationModuleInfo left, CalculationModuleInfo right)
		{
			// object.Equals returns true for two nulls and false for a single null before it calls
			// the virtual Equals(object).
			return Equals(left, right);
		}

		public static bool operator !=(CalculationModuleInfo left, CalculationModuleInfo right)
		{
			return !Equals(left, right);
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot leave a null to invoke.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	}
}
