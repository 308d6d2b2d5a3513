namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using System.Collections.Generic;

	using Gardavik.NuoGui.DomainModel.Aspects;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;
	using Gardavik.NuoGui.DomainModel.Library.Collections;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.Properties;

	/// <summary>
	/// Represents the dhw-distribution.
	/// </summary>
	[CalculationModuleUsage(CalculationModuleType.DhwSystemSizing)]
	[Serializable]
	public class DistributionDhwData : DataContainerBase, ILibraryItemUser
	{
		/// <summary>
		/// The default HasCirculationLine.
		/// </summary>
		public const bool DefaultHasCirculationLine = false;

		/// <summary>
		/// The default EfficiencyBasedOnFlatRate.
		/// </summary>
		public const bool DefaultEfficiencyBasedOnFlatRate = true;

		/// <summary>
		/// The default DetailedInsulationDataIsAvailable.
		/// </summary>
		public const bool DefaultDetailedInsulationDataIsAvailable = false;

		#region DomainProperties

		/// <summary>
		/// Defines whether a circulation line is present.
		/// </summary>
		private readonly DomainProperty<bool> _hasCirculationLine = new DomainProperty<bool>(
			nameof(HasCirculationLine), false, DefaultHasCirculationLine);

		/// <summary>
		/// True if efficiency is based on flat rate; otherwise detailed calulation is used.
		/// </summary>
		private readonly DomainProperty<bool> _efficiencyBasedOnFlatRate = new DomainProperty<bool>(
			nameof(EfficiencyBasedOnFlatRate), false, DefaultEfficiencyBasedOnFlatRate);

		/// <summary>
		/// Represents the insulation thicknesses.
		/// </summary>
		private readonly DomainProperty<DistributionDhwInsulationThickness> _insulationThickness
			= new DomainProperty<DistributionDhwInsulationThickness>(
				nameof(InsulationThickness), false, DefaultInsulationThickness);

		/// <summary>
		/// Indicates whether detailed insulation data is available.
		/// </summary>
		private readonly DomainProperty<bool> _detailedInsulationDataIsAvailable = new DomainProperty<bool>(
			nameof(DetailedInsulationDataIsAvailable), false, DefaultDetailedInsulationDataIsAvailable);

		/// <summary>
		/// Reference to circulation pump.
		/// </summary>
		private readonly DomainProperty<CirculationPumpsDhw>
			_circulationPumps;

		/// <summary>
		/// Reference to generation.
		/// </summary>
		private readonly DomainProperty<Generation> _generation = new DomainProperty<Generation>(
			nameof(Generation), false);

		/// <summary>
		/// List of the pipe insulation data sets.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<DistributionDhwPipe>> _detailedInsulationData
			= new DomainProperty<IAssociationCollection<DistributionDhwPipe>>(
				nameof(DetailedInsulationData), true);

		#endregion DomainProperties

		/// <summary>
		/// Initializes a new instance of the <see cref="DistributionDhwData"/> class.
		/// </summary>
		public DistributionDhwData()
		{
			// The pump set is created with this instance as owner, so every new distribution
			// starts with its own pump object rather than sharing the static default, which is
			// never assigned here.
			this._circulationPumps = new DomainProperty<CirculationPumpsDhw>(nameof(CirculationPumps), true, new CirculationPumpsDhw(this));
		}

		/// <summary>
		/// The default insulationthickness.
		/// </summary>
		public static readonly DistributionDhwInsulationThickness DefaultInsulationThickness;

		/// <summary>
		/// The default Circulation pump data.
		/// </summary>
		public static readonly CirculationPumpsDhw DefaultCirculationPumps;

		/// <summary>
		/// Defines whether a circulation line is present.
		/// </summary>
		public virtual bool HasCirculationLine
		{
			get
			{
				return _hasCirculationLine.Value;
			}

			set
			{
				_hasCirculationLine.Value = value;
			}
		}

		/// <summary>
		/// True if efficiency is based on flat rate; otherwise detailed calulation is used.
		/// </summary>
		public virtual bool EfficiencyBasedOnFlatRate
		{
			get
			{
				return _efficiencyBasedOnFlatRate.Value;
			}

			set
			{
				_efficiencyBasedOnFlatRate.Value = value;
			}
		}

		/// <summary>
		/// Represents the insulation thicknesses.
		/// </summary>
		public virtual DistributionDhwInsulationThickness InsulationThickness
		{
			get
			{
				return _insulationThickness.Value;
			}

			set
			{
				_insulationThickness.Value = value;
			}
		}

		/// <summary>
		/// Indicates whether detailed insulation data is available.
		/// </summary>
		public virtual bool DetailedInsulationDataIsAvailable
		{
			get
			{
				// Reads as false whenever the property is not relevant, so a stored true survives
				// toggling the circulation line or flat rate but is hidden until detailed data
				// applies again.
				return IsRelevant(nameof(DetailedInsulationDataIsAvailable)) && _detailedInsulationDataIsAvailable.Value;
			}

			set
			{
				_detailedInsulationDataIsAvailable.Value = value; 
			}
		}

		/// <summary>
		/// Reference to circulation pump.
		/// </summary>
		public virtual CirculationPumpsDhw CirculationPumps
		{
			get
			{
				return _circulationPumps.Value;
			}

			set
			{
				// Keeps the back reference on both sides consistent: the outgoing pump set is
				// detached before the new one is stored, and assigning the same instance again
				// does nothing.
				CirculationPumpsDhw oldPumps = _circulationPumps.Value;
				if (oldPumps != value)
				{
					if (oldPumps != null)
					{
						oldPumps.DistributionDhw = null;
					}

					_circulationPumps.Value = value;
					// The guard against a back reference already pointing here stops the pump
					// setter from calling back into this setter endlessly.
					if (value != null && value.DistributionDhw != this)
					{
						// The proxy rather than the raw instance is handed out, so the pump set
						// refers to whatever wrapper the rest of the model sees.
						value.DistributionDhw = (DistributionDhwData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Reference to generation.
		/// </summary>
		public virtual Generation Generation
		{
			get
			{
				return _generation.Value;
			}

			set
			{
				_generation.Value = value; 
			}
		}

		/// <summary>
		/// List of the pipe insulation data sets.
		/// </summary>
		public virtual IAssociationCollection<DistributionDhwPipe> DetailedInsulationData
		{
			get
			{
				return _detailedInsulationData.Value;
			}

			set
			{
				_detailedInsulationData.Value = value; 
			}
		}

		#region ILibraryItemUser implementation

		/// <summary>
		/// Verifies that the given resource is currently used, directly or inderectly.
		/// </summary>
		/// <typeparam name="TDataContainer">The data container type.</typeparam>
		/// <param name="resource">The resource.</param>
		/// <returns>True if the resource is used; false otherwise.</returns>
		public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
		{
			if (resource == null)
			{
				throw new ArgumentNullException("resource");
			}

			Generation asGeneration = resource as Generation;
			if (asGeneration != null)
			{
				return IsUsed(asGeneration);
			}

			// Only a Generation can be used by a dhw distribution; any other library item type is
			// rejected as an argument error instead of being reported as unused.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
		}

		#endregion ILibraryItemUser implementation

		#region ClassMethods
		/// <summary>
		/// Checks generation configuration for this dhw distribution.
		/// </summary>
		/// <returns>
		/// True if this dhw distribution is valid for the generation type of this configuration
		/// false otherwise.
		/// </returns>
		public virtual bool CheckGenerationConfiguration()
		{
			// Without a linked generation the distribution is never valid.
			return (Generation == null) ? false : (CheckGenerationConfiguration(Generation.Data.GenerationDhwType));
		}

		/// <summary>
		/// Checks if distribution is valid for the generation.
		/// </summary>
		/// <param name="generationType">Generation type.</param>
		/// <returns>
		/// True if distribtution type is valid for the generation type
		/// false otherwise.
		/// </returns>
		public static bool CheckGenerationConfiguration(GenerationDhwType generationType)
		{
			// A dhw distribution fits a generation that supplies dhw alone or dhw combined with
			// room heating; every other type returns false.
			return (generationType == GenerationDhwType.Dhw || generationType == GenerationDhwType.DhwAndRoomHeatingCombined);
		}

		#endregion
		#region DomainObject

		/// <summary>
		/// Determines whether the property of <paramref name="propertyName"/> is relevant.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>
		/// True if the property of <paramref name="propertyName"/> is relevant; otherwise, false.
		/// </returns>
		protected override bool IsRelevant(string propertyName)
		{
			// Relevance forms a tree: everything hangs on the circulation line, then the flat rate
			// flag picks either the single thickness setting or the detailed pipe data, never
			// both.
			switch (propertyName)
			{
				case nameof(EfficiencyBasedOnFlatRate):
					{
						return HasCirculationLine;
					}
				case nameof(InsulationThickness):
					{
						// Insulation thickness is used only for the flat rate path.
						return HasCirculationLine && EfficiencyBasedOnFlatRate;
					}
				case nameof(DetailedInsulationData):
				case nameof(DetailedInsulationDataIsAvailable):
					{
						// Detailed pipe data and its availability flag apply only when the
						// detailed calculation is chosen.
						return HasCirculationLine && !EfficiencyBasedOnFlatRate;
					}
				case nameof(CirculationPumps):
					{
						return HasCirculationLine;
					}
				default:
					{
						return base.IsRelevant(propertyName);
					}	
			}
		}

		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <param name="container">The domainobject container in which the new object will live.</param>
		/// <param name="deepCopy">if set to <c>true</c> all aggregated objects are also copied.</param>
		/// <returns>The copied objects.</returns>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			DistributionDhwData dup = (DistributionDhwData)base.DoDomainCopy(container, deepCopy);

			// check if we should copy agregates as well
			if (deepCopy)
			{
				// The base copy duplicates the pump set but leaves its back reference on the
				// source, so it is pointed at the copy here; a shallow copy keeps the shared owner
				// untouched.
				if (dup.CirculationPumps != null)
				{
					dup.CirculationPumps.DistributionDhw = dup;
				}
			}

			return dup;
		}

		/// <summary>
		/// Determines whether the current distribution dhw is relevant for <paramref name="generation"/>.
		/// </summary>
		/// <param name="generation">Generation.</param>
		/// <returns>
		///   True if the current distribution dhw is relevant; false otherwise.
		/// </returns>
		protected virtual bool IsUsed(Generation generation)
		{
			if (generation == null)
			{
				throw new ArgumentNullException("generation");
			}
			// Compares by reference, so an equal but separate generation object does not count as
			// used.
			return Generation == generation;
		}

		#endregion
	}
}
