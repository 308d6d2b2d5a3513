namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;

	using Gardavik.Elements.Common;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.NuoGui.DomainModel;
	using Gardavik.NuoGui.DomainModel.Components;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.Plugin.Framework;
	using Gardavik.Plugin.Host;

	/// <summary>
	/// The base for settings used in a repeat cluster item.
	/// </summary>
	/// <remarks>
	/// Classes inheriting from this base class should be marked with the
	/// <see cref="SerializableAttribute"/> for the clone and deep-copy implementation to
	/// work.
	/// </remarks>
	[Serializable]
	public abstract class RepeatClusterSettingsBase : ISerializable, IEquatable<RepeatClusterSettingsBase>, ICloneable, INativeAccess
	{
		/// <summary>
		/// Written by GetObjectData and matched by the deserialization constructor; raise it
		/// together with a new load branch whenever the serialized shape changes.
		/// </summary>
		private const int LatestVersion = 1;

		private readonly int _version;

		private BindingList<DataContainerSelect> _dataContainerSelectList;

		/// <summary>
		/// Created fresh in every Init call and never serialized, so the lock only covers the body
		/// of that one Init call.
		/// </summary>
		private object _lockObject;

		/// <summary>
		/// This is the only place where a concrete type should get explicitly created:
		/// implementing classes should call their own constructor.
		/// </summary>
		/// <returns></returns>
		protected abstract RepeatClusterSettingsBase CreateRepeatClusterSettings();

		#region Constructor

		/// <summary>
		/// Constructs a new instance of a <see cref="RepeatClusterSettingsBase"/>.
		/// </summary>
		protected RepeatClusterSettingsBase()
		{
			_version = LatestVersion;

			// The list is never null after construction, which Equals, GetHashCode and Clone rely
			// on.
			_dataContainerSelectList = new BindingList<DataContainerSelect>();
		}

		/// <summary>
		/// Constructs a new instance of a <see cref="RepeatClusterSettingsBase"/>
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="StreamingContext"/>.</param>
		/// <exception cref="System.ArgumentNullException">
		/// The value of 'info' cannot be null.
		/// </exception>
		protected RepeatClusterSettingsBase(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}

			// A stored version with no matching case loads nothing, which leaves the list null.
			_version = info.GetInt32("_version");
			switch (_version)
			{
				case LatestVersion:
					LoadLatestVersion(info);
					break;
			}

			// As soon as the object has been updated to the latest version, we store the
			// latest version number
			_version = LatestVersion;
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			// Reads the entry under the same name GetObjectData writes, so renaming the field
			// breaks files stored under the old name.
			_dataContainerSelectList = info.GetBackingFieldValue<BindingList<DataContainerSelect>>(nameof(_dataContainerSelectList));
		}

		#endregion

		/// <summary>
		/// Implements <see cref="ISerializable"/>. This method enables the class to participate in custom serialization.
		/// </summary>
		/// <param name="info">The target <see cref="SerializationInfo"/> that should be filled with serialized information.</param>
		/// <param name="context">The target destination of the serialization.</param>
		/// <exception cref="ArgumentNullException">The value of 'info' cannot be null.</exception>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}

			// Always writes LatestVersion rather than _version, because _version has already been
			// raised to the latest value on load.
			info.AddValue("_version", LatestVersion);

			info.AddBackingFieldValue(nameof(_dataContainerSelectList), _dataContainerSelectList);
		}

		/// <summary>
		/// Gets the <see cref="DataContainerSelect"/> items. <see cref="DataContainerSelect"/> corresponds with <see cref="PhysicalDevice"/> and <see cref="IDataContainer"/> objects.
		/// </summary>
		[Visible(false)]
		public virtual BindingList<DataContainerSelect> DataContainerSelectList => _dataContainerSelectList;

		#region Equality

		/// <summary>
		/// This method indicates whether the specified instance is equal to the 'other' instance.
		/// </summary>
		/// <param name="other">The 'other' instance.</param>
		/// <returns><see cref="bool"/></returns>
		/// <remarks>This is a type-specific method that implements the 
		/// <see cref="IEquatable{T}">System.IEquatable&lt;T&gt;</see> interface.</remarks>
		public bool Equals(RepeatClusterSettingsBase other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Equality is decided only by the data container selections, compared item by item in
			// order; the concrete type is checked only in Equals(object).
			return DeepEquals(other._dataContainerSelectList);
		}

		private bool DeepEquals(BindingList<DataContainerSelect> other)
		{
			if (ReferenceEquals(_dataContainerSelectList, other))
			{
				return true;
			}

			// Lists with the same items in a different order count as unequal.
			if (_dataContainerSelectList.Count != other.Count)
			{
				return false;
			}

			for (int i = 0, i_max = _dataContainerSelectList.Count; i < i_max; i++)
			{
				if (_dataContainerSelectList[i].Equals(other[i]) == false)
				{
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Switches to a more specific Equals method.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns><see cref="bool"/></returns>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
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

			return Equals((RepeatClusterSettingsBase)obj);
		}

		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns><see cref="int" />.</returns>
		[Visible(false)]
		public override int GetHashCode()
		{
			unchecked
			{
				// This hash is the list's reference hash, so two instances that Equals reports as
				// equal can still return different hash codes.
				return _dataContainerSelectList.GetHashCode();
			}
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Clones this instance by performing a deep-copy using (de)serialization.
		/// </summary>
		/// <returns>Cloned object.</returns>
		[Visible(false)]
		public object Clone()
		{
			// Goes through the derived factory so the clone has the concrete type, then replaces
			// its list with per-item clones, so no DataContainerSelect is shared with the source.
			RepeatClusterSettingsBase clone = CreateRepeatClusterSettings();

			clone.DataContainerSelectList.Clear();
			foreach (DataContainerSelect thisItem in _dataContainerSelectList)
			{
				clone._dataContainerSelectList.Add((DataContainerSelect) thisItem.Clone());
			}
			
			return clone;
		}

		#endregion

		/// <summary>
		/// This method must be called immediately after deserializing an instance of this class.
		/// </summary>
		public void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			if (dataContainerContext == null)
			{
				throw new ArgumentNullException(nameof(dataContainerContext));
			}

			// Init is called after deserialization, when this non-serialized field would otherwise
			// be null.
			_lockObject = new object();

			lock (_lockObject)
			{
				// Throws InvalidCastException if the context's CalculationProcess is not a
				// CalculationProcess.
				ModuleBase pluginModule = ((CalculationProcess)dataContainerContext.CalculationProcess).CalculationDefinition.ContainingModule;
				// Materialized once because the sequence is scanned again for every selection.
				IEnumerable<IDataContainer> dataContainers = GetDataContainers(pluginModule).ToArray();

				// remove removed dataConainers from listing
				DataContainerSelect[] itemsToRemove = _dataContainerSelectList.ToArray();
				foreach (DataContainerSelect dataContainerSelect in itemsToRemove)
				{
					if (dataContainers.All(x => x.ObjectId != dataContainerSelect.ObjectId))
					{
						_dataContainerSelectList.Remove(dataContainerSelect);
					}
				}

				// update container items
				foreach (IDataContainer container in dataContainers)
				{
					DataContainerSelect item =
						_dataContainerSelectList.FirstOrDefault(x => x.ObjectId == container.ObjectId);
					if (item == null)
					{
						// A newly found container starts out selected; for an existing entry, only
						// the tag number and name are refreshed, so the user's Selected choice
						// survives.
						_dataContainerSelectList.Add(new DataContainerSelect(container.ObjectId)
						{
							TagNumber = container.TagNumber,
							Name = container.Name,
							Selected = true
						});
					}
					else
					{
						item.TagNumber = container.TagNumber;
						item.Name = container.Name;
					}
				}
			}
		}

		#region Must-be-implemented-by-derived-objects

		/// <summary>
		/// Must be overridden to determine which data containers are bound to the current object.
		/// Data containers can be calculation objects, environments or variants.
		/// </summary>
		protected abstract ContainerLevel ContainerLevel { get; }

		/// <summary>
		/// Must be overridden to return an enumeration of <see cref="IDataContainer"/> objects that are bound to this instance.
		/// </summary>
		/// <param name="pluginModule">The plugin module that is the owner of the <see cref="DataContainer{TData}"/> object that holds the current (this) instance</param>
		/// <returns>Returns an enumeration of <see cref="IDataContainer"/> objects.</returns>
		protected abstract IEnumerable<IDataContainer> GetDataContainers(ModuleBase pluginModule);

		#endregion

		#region Operators

		/// <summary>
		/// Implements the operator ==
		/// </summary>
		/// <param name="left">Left value</param>
		/// <param name="right">Right value</param>
		public static bool operator ==(RepeatClusterSettingsBase left, RepeatClusterSettingsBase right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Implements the operator !=
		/// </summary>
		/// <param name="left">Left value</param>
		/// <param name="right">Right value</param>
		public static bool operator !=(RepeatClusterSettingsBase left, RepeatClusterSettingsBase right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
