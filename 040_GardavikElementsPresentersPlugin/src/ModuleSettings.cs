/*
 * Holds one module's id, display name and activation flag, raising PropertyChanged only when the
 * flag actually changes. Equality and hash code use the id alone, so two entries with the same id
 * compare equal whatever their names or flags.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Gardavik.Elements.Presenters.Plugin
{
	[DebuggerDisplay("{DisplayName}; active:{IsActivated}")]
	public class ModuleSettings : INotifyPropertyChanged , IEquatable<ModuleSettings>
	{
		#region Fields

		private bool _isActivated;

		#endregion

		#region Constructors

		public ModuleSettings(Guid id, string displayName, bool isActivated)
		{
			Id = id;
			DisplayName = displayName;
			_isActivated = isActivated;
		}
		#endregion

		#region

		internal Guid Id { get; private set; }

		public string DisplayName { get; private set; }

		public bool IsActivated
		{
			get
			{
				return _isActivated;
			}
			set
			{
				// Assigning the current value raises nothing, so listeners are not called for sets
				// that change nothing.
				if (value != _isActivated)
				{
					_isActivated = value;
					OnPropertyChanged("IsActivated");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler first means one removed between the null check and the call
			// cannot make it null.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public bool Equals(ModuleSettings other)
		{
			if (ReferenceEquals(null, other))
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Id.Equals(other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact same runtime type, so a subclass instance never equals a
			// ModuleSettings instance.
			if (obj.GetType() != GetType())
				return false;

			return Equals((ModuleSettings)obj);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public static bool operator ==(ModuleSettings left, ModuleSettings right)
		{
			// The static object.Equals handles null on either side before calling the overridden
			// Equals.
			return Equals(left, right);
		}

		public static bool operator !=(ModuleSettings left, ModuleSettings right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
