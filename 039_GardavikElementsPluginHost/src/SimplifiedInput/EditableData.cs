namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
	using System;

	/// <summary>
	/// Base class used in simplified input.
	/// </summary>
	/// <typeparam name="TData">The data type that this class is used for simplified input.</typeparam>
	public abstract class EditableData<TData> : EditableDataBase, IEquatable<TData> where TData : EditableData<TData>
	{
		#region Public Methods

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

			// Requiring the exact runtime type keeps equality symmetric between a base row and a
			// derived row before the typed Equals is used.
			return (obj.GetType() == GetType()) && Equals((TData)obj);
		}

		public override int GetHashCode()
		{
			// Equal rows always share a runtime type, so the type's hash stays consistent with Equals.
			return GetType().GetHashCode();
		}

		public override bool Merge(EditableDataBase other)
		{
			// A non-TData argument throws InvalidCastException here.
			return Merge((TData)other);
		}

		public abstract bool Equals(TData other);

		public abstract bool Merge(TData other);

		#endregion Public Methods
	}
}
