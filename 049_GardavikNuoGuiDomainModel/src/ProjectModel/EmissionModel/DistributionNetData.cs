namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;

	using Gardavik.Elements.Diagnostics;
	using Gardavik.NuoGui.DomainModel.Aspects;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.Properties;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

	/// <summary>
	/// The container of data which describes the distribution of a heating and cooling product.
	/// </summary>
	[Serializable]
	public class DistributionNetData : DataContainerBase, ILibraryItemUser
	{
		private const DistributionType DefaultDistributionType
			= DistributionType.HeatingAndCoolingCombined;

		private const bool DefaultIsLowTemperature = false;

		#region DomainProperties

		/// <summary>
		/// The control mode.
		/// </summary>
		private readonly DomainProperty<ControlMode> _controlMode = new DomainProperty<ControlMode>(
			"ControlMode", false, ControlMode.PerRoom);

		/// <summary>
		/// The distribution temperatures.
		/// </summary>
		private readonly DomainProperty<DistributionWaterTemperature>
			_distributionTemperature;

		/// <summary>
		/// The distributio type.
		/// </summary>
		private readonly DomainProperty<DistributionType> _distributionType
			= new DomainProperty<DistributionType>(
			"DistributionType", false, DefaultDistributionType);

		/// <summary>
		/// The generation.
		/// </summary>
		private readonly DomainProperty<Generation> _generation = new DomainProperty<Generation>(
			"Generation", false);

		/// <summary>
		/// The internal distribution.
		/// </summary>
		private readonly DomainProperty<InternalDistribution> _internalDistribution =
			new DomainProperty<InternalDistribution>(
			"InternalDistribution", true, null);

		/// <summary>
		/// The flag IsLowTemperature.
		/// </summary>
		private readonly DomainProperty<bool> _isLowTemperature
			= new DomainProperty<bool>(
			nameof(IsLowTemperature), false, DefaultIsLowTemperature);

		/// <summary>
		/// The circulation pumps.
		/// </summary>
		private readonly DomainProperty<CirculationPumpsRoomConditioning>
			_circulationPumps;
		#endregion DomainProperties

		/// <summary>
		/// Initializes a new instance of the <see cref="DistributionNetData"/> class.
		/// </summary>
		public DistributionNetData()
		{
			// The default temperature set is built for the combined type and not low temperature,
			// matching the default distribution type and flag, and is owned by this instance.
			DistributionWaterTemperature defaultDistributionTemperature =
				DistributionWaterTemperature.CreateDefaultDistributionTemperature(DistributionType.HeatingAndCoolingCombined, false, this);

			_distributionTemperature = new DomainProperty<DistributionWaterTemperature>(
			nameof(DistributionTemperature), true, defaultDistributionTemperature);
			this._circulationPumps = new DomainProperty<CirculationPumpsRoomConditioning>(
				nameof(CirculationPumps), true, new CirculationPumpsRoomConditioning(this));
		}

		/// <summary>
		/// GetActualTemperatureCurve.
		/// </summary>
		/// <param name="timeOfDayType">timeOfDayType.</param>
		/// <returns>WaterTemperatureCurve.</returns>
		public virtual WaterTemperatureCurve GetActualTemperatureCurve(TimeOfDayType timeOfDayType)
		{
			if (DistributionTemperature == null)
			{
				// A missing temperature set is reported as a diagnostic tied to this net instead
				// of a null reference failure.
				throw new DiagnosticException(ErrorKey.NoDistributionTemperature, ThisOrProxy);
			}

			return DistributionTemperature.GetActualTemperatureCurve(timeOfDayType);
		}

		/// <summary>
		/// Gets the water temperature.
		/// </summary>
		/// <param name="outsideTemperature">The outside temperature.</param>
		/// <param name="timeOfDayType">Time of the day.</param>
		/// <returns>The water temperature.</returns>
		public virtual WaterTemperature GetWaterTemperature(
			AirTemperature outsideTemperature,
			TimeOfDayType timeOfDayType)
		{
			if (DistributionTemperature == null)
			{
				throw new DiagnosticException(ErrorKey.NoDistributionTemperature, ThisOrProxy);
			}

			return DistributionTemperature.GetWaterTemperature(outsideTemperature, timeOfDayType);
		}

		#region ClassMethods

		/// <summary>
		/// Checks generation configuration for this heating distribution.
		/// </summary>
		/// <returns>
		/// True if this distribution heating is valid for the generation type of this configuration
		/// false otherwise.
		/// </returns>
		public virtual bool CheckGenerationConfiguration()
		{
			// Without a linked generation the net is never valid.
			return (Generation == null) ? false : (CheckGenerationConfiguration(DistributionType, Generation.Data.GenerationType));
		}

		/// <summary>
		/// Checks if distribution is valid for the generation.
		/// </summary>
		/// <param name="distributionType">Distribution type.</param>
		/// <param name="generationType">Generation type.</param>
		/// <returns>
		/// True if distribtution type is valid for the generation type
		/// false otherwise.
		/// </returns>
		public static bool CheckGenerationConfiguration(DistributionType distributionType, GenerationType generationType)
		{
			// A heating or cooling net fits a generation of its own kind or a combined one; a
			// combined net needs a combined generation. For example Cooling with RoomHeating gives
			// false.
			return (distributionType == DistributionType.Heating && (generationType == GenerationType.RoomHeating || generationType == GenerationType.RoomHeatingAndCoolingCombined)) ||
					(distributionType == DistributionType.Cooling && (generationType == GenerationType.RoomCooling || generationType == GenerationType.RoomHeatingAndCoolingCombined)) ||
					(distributionType == DistributionType.HeatingAndCoolingCombined && (generationType == GenerationType.RoomHeatingAndCoolingCombined));
		}

		#endregion

		#region DomainObject overrides
		/// <summary>
		/// Determines whether the property is relevant for modules.
		/// </summary>
		/// <param name="modules">The calculation modules.</param>
		/// <param name="exposedTypes">The exposed.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>
		/// True if the property is relevant; otherwise, false.
		/// </returns>
		protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
		{
			// Adds no rule of its own and defers fully to the base.
			return base.IsRelevantForModule(modules, exposedTypes, propertyName);
		}
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <param name="container">The domainobject container in which the new object will live.</param>
		/// <param name="deepCopy">if set to <c>true</c> all aggregated objects are also copied.</param>
		/// <returns>The copied objects.</returns>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			DistributionNetData dup = (DistributionNetData)base.DoDomainCopy(container, deepCopy);

			// check if we should copy aggregates as well
			if (deepCopy)
			{
				// The base copy leaves the copied temperature set and pump set pointing back at
				// the source net; both are reattached to the copy here, and only for a deep copy.
				if (dup.DistributionTemperature != null)
				{
					dup.DistributionTemperature.DistributionNet = dup;
				}

				if (dup.CirculationPumps != null)
				{
					dup.CirculationPumps.DistributionNet = dup;
				}
			}

			return dup;
		}

		/// <summary>
		/// Determines whether the current heating distribution is relevant for <paramref name="generation"/>.
		/// </summary>
		/// <param name="generation">Generation.</param>
		/// <returns>
		///   True if the current heating distribution is relevant; false otherwise.
		/// </returns>
		protected virtual bool IsUsed(Generation generation)
		{
			if (generation == null)
			{
				throw new ArgumentNullException("generation");
			}
			return Generation == generation;
		}

		#endregion

		#region DomainProperties

		/// <summary>
		/// Control mode
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.RoomAndProductEvaluation)]
		public virtual ControlMode ControlMode
		{
			get { return _controlMode.Value; }
			set { _controlMode.Value = value; }
		}

		/// <summary>
		/// The distribution temperatures.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GenerationSizing)]
		public virtual DistributionWaterTemperature DistributionTemperature
		{
			get
			{
				// Filling in default curve points runs in non responsive mode so that reading the
				// property does not trigger change reactions.
				using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
				{
					if (_distributionTemperature.Value == null)
					{
						return null;
					}

					// An empty day curve gets a two point default: 80 at an outside temperature of
					// -10 and 40 at 20, giving 40 degrees of water change over 30 degrees of
					// outside change.
					if (_distributionTemperature.Value.TemperatureCurveDay.WaterTemperatureCurvePoints.Count == 0)
					{
						_distributionTemperature.Value.TemperatureCurveDay.WaterTemperatureCurvePoints.Add(new WaterTemperatureCurvePoint((AirTemperature)(-10d), (WaterTemperature)80d));
						_distributionTemperature.Value.TemperatureCurveDay.WaterTemperatureCurvePoints.Add(new WaterTemperatureCurvePoint((AirTemperature)20d, (WaterTemperature)40d));
					}
					// The night curve is filled independently with the same default, so an empty
					// night curve is never left beside a populated day curve.
					if (_distributionTemperature.Value.TemperatureCurveNight.WaterTemperatureCurvePoints.Count == 0)
					{
						_distributionTemperature.Value.TemperatureCurveNight.WaterTemperatureCurvePoints.Add(new WaterTemperatureCurvePoint((AirTemperature)(-10d), (WaterTemperature)80d));
						_distributionTemperature.Value.TemperatureCurveNight.WaterTemperatureCurvePoints.Add(new WaterTemperatureCurvePoint((AirTemperature)20d, (WaterTemperature)40d));
					}
					// A null assigned through the setter is returned as is, so the null checks in
					// the callers are reached.
					return _distributionTemperature.Value;
				}
			}

			set
			{
				// Same ownership swap as for the pumps: the old temperature set is detached, the
				// new one stored, then bound to this net's proxy; reassigning the same instance
				// does nothing.
				DistributionWaterTemperature oldTemp = _distributionTemperature.Value;
				if (oldTemp != value)
				{
					if (oldTemp != null)
					{
						oldTemp.DistributionNet = null;
					}

					_distributionTemperature.Value = value;

					// Checking the back reference first prevents the two setters from calling each
					// other without end.
					if (value != null && value.DistributionNet != this)
					{
						value.DistributionNet = (DistributionNetData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// The distribution type.
		/// </summary>
		public virtual DistributionType DistributionType
		{
			get { return _distributionType.Value; }
			set { _distributionType.Value = value; }
		}

		/// <summary>
		/// The generation.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GasBalance)]
		public virtual Generation Generation
		{
			get { return _generation.Value; }
			set { _generation.Value = value; }
		}

		/// <summary>
		/// The flag IsLowTemperature.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GasBalance)]
		public virtual bool IsLowTemperature
		{
			get { return _isLowTemperature.Value; }
			set { _isLowTemperature.Value = value; }
		}

		/// <summary>
		/// The internal distribution.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DhwSystemSizing)]
		public virtual InternalDistribution InternalDistribution
		{
			get { return _internalDistribution.Value; }
			set { _internalDistribution.Value = value; }
		}

		/// <summary>
		/// Reference to circulation pumps.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DhwSystemSizing)]
		public virtual CirculationPumpsRoomConditioning CirculationPumps
		{
			get
			{
				return _circulationPumps.Value;
			}

			set
			{
				// Detaches the outgoing pump set before storing the new one so no pump set keeps
				// pointing at a net that no longer holds it.
				CirculationPumpsRoomConditioning oldPumps = _circulationPumps.Value;
				if (oldPumps != value)
				{
					if (oldPumps != null)
					{
						oldPumps.DistributionNet = null;
					}

					_circulationPumps.Value = value;
					// Binds the new pump set to the proxy, skipping the call when it already
					// points here to avoid mutual recursion.
					if (value != null && value.DistributionNet != this)
					{
						value.DistributionNet = (DistributionNetData)ThisOrProxy;
					}
				}
			}
		}
		#endregion
		#region ILibraryItemUser implementation

		/// <summary>
		/// Verifies that the given resource is currently used, directly or indirectly.
		/// </summary>
		/// <typeparam name="TDataContainer">The data container type.</typeparam>
		/// <param name="resource">The resource.</param>
		/// <returns>True if the resource is used; false otherwise.</returns>
		public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
			where TDataContainer : DataContainerBase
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

			// Only a Generation can be used by a net; any other library item type is an argument
			// error.
			throw new ArgumentException(string.Format(
				System.Globalization.CultureInfo.CurrentCulture, Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType),
					"resource");
		}

		#endregion ILibraryItemUser implementation
		#region RuleSets

		/// <summary>
		/// Returns if the distribution is a heating net
		/// </summary>
		public virtual bool IsHeatingNet
		{
			get
			{
				// A combined net counts as both a heating net and a cooling net, so both checks
				// can be true at once.
				return this.DistributionType == DistributionType.Heating ||
					this.DistributionType == DistributionType.HeatingAndCoolingCombined;
			}
		}

		/// <summary>
		/// Returns if the distribution is a cooling net
		/// </summary>
		public virtual bool IsCoolingNet
		{
			get
			{
				return this.DistributionType == DistributionType.Cooling ||
					this.DistributionType == DistributionType.HeatingAndCoolingCombined;
			}
		}

		#endregion
	}
}
