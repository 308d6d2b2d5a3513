/*
 * Collects the hot-water emission data of every zone in one hot-water system and reduces it to a
 * single set of emission inputs, choosing the less favourable value where zones disagree and
 * logging a warning then. EpgDhwSystem feeds zones in through AddSupplySystems, which also passes
 * each zone's distribution on to the parent system's distribution. Each aggregate property is
 * computed on first read and cached in its nullable field; the caches are never reset, so all
 * zones must be added before any aggregate is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardavikNuoGuiDomainModel = Gardavik.NuoGui.DomainModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// Warm water supply system
	/// </summary>
	public class EpgDhwSupply
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(EpgDhwSupply));

		/// <summary>
		/// Caches for the lazily computed aggregates; null means not computed yet.
		/// </summary>
		private GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential? _emissionEfficiencyMethodResidential;
		private bool? _usedForBathroom;
		private bool? _usedForKitchen;
		private GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter? _emissionPipesInternalDiameter;
		private GardavikNuoGuiDomainModel.QuantityTypeModel.LengthInMeter? _emissionPipesLengthKitchen;
		private GardavikNuoGuiDomainModel.QuantityTypeModel.LengthInMeter? _emissionPipesLengthBathroom;
		private bool? _maxEmissionPipesLengthIsSmallNonResidential;
		/// <summary>
		/// Marks whether the shower heat recovery merge has run, since _showerHeatRecovery itself
		/// may legitimately be null afterwards.
		/// </summary>
		private bool? _hasShowerHeatRecovery;
		private GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecovery _showerHeatRecovery;

		public EpgDhwSupply(EpgDhwSystem dhwSystem)
		{
			ParentSystem = dhwSystem;
			EmissionDataObjects = new List<GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.EmissionDhwData>();
		}

		public EpgDhwSystem ParentSystem { get; private set; }

		public IList<GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.EmissionDhwData> EmissionDataObjects { get; private set; }

		public void AddSupplySystems(EpgZone zone)
		{
			var emissionDhwData = zone.GetEmissionDhw();
			// The same emission data object reached through a second zone is skipped, so it is
			// checked and its distribution registered only once.
			if (!EmissionDataObjects.Contains(emissionDhwData))
			{
				EmissionDataObjects.Add(emissionDhwData);
				// The check takes whether the building is residential or non-residential for the
				// project's current variant; the data is already in the list when the exception is
				// thrown.
				if (!emissionDhwData.CheckDistribution(ParentSystem.CalculationSupport.CalculatedBuilding.IsResidentialOrNonResidential(ParentSystem.CalculationSupport.Calculation.CurrentProject.CurrentVariant)))
				{
					throw new EpgCalculationException($"DHW emission of zone '{zone}' is not connected to a distribution system", this);
				}
				// Emission without a distribution that still passes the check is kept but adds
				// nothing to the parent distribution.
				if (emissionDhwData.Distribution != null)
				{
					ParentSystem.Distribution.AddDistributionSystem(emissionDhwData.Distribution);
				}
			}
		}

		/// <summary>
		/// 3.3.3.2 Zijn er binnen de tapwaterafgiftesystemen gedeelten met verschillende waarden voor ϕdhw,emb, f,em;DHW,PipeLength,Kitchen, f,em;DHW,PipeLength,Bathroom, en f,em;DHW,PipeDiameter, kies dan de ongunstigste waarden.
		/// </summary>
		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential EmissionEfficiencyMethodResidential
		{
			get
			{
				if (!_emissionEfficiencyMethodResidential.HasValue)
				{
					// Simple wins over Extended: if any entry uses Simple the result is Simple and
					// a mix with Extended only logs a warning; Extended is used only when no entry
					// is Simple. An empty list, or one holding neither value, throws and nothing
					// is cached.
					var existsMethodA = EmissionDataObjects.Any(em => em.EmissionEfficiencyMethodResidential == GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential.Simple);
					var existsMethodB = EmissionDataObjects.Any(em => em.EmissionEfficiencyMethodResidential == GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential.Extended);

					if (existsMethodA)
					{
						_emissionEfficiencyMethodResidential = GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential.Simple;

						if (existsMethodB)
						{
							logger.Warn($"{this} is niet eenduidig m.b.t. de methode voor rendementsbepaling; de berekening gaat uit van methode b");
						}
					}
					else if (existsMethodB)
					{
						_emissionEfficiencyMethodResidential = GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionEfficiencyMethodResidential.Extended;
					}
					else
					{
						throw new EpgCalculationException($"{this} heeft geen afgifte in de zones", this);
					}
				}
				return _emissionEfficiencyMethodResidential.Value;
			}
		}

		public bool UsedForBathroom
		{
			get
			{
				if (!_usedForBathroom.HasValue)
				{
					// True if any zone has a bathroom; mixed input logs a warning, and an empty
					// list yields false without a warning.
					_usedForBathroom = EmissionDataObjects.Any(em => em.UsedForBathroom);

					if (_usedForBathroom.Value)
					{
						// niet eenduidig
						var existsNotUsedForBathroom = EmissionDataObjects.Any(em => !em.UsedForBathroom);
						if (existsNotUsedForBathroom)
						{
							logger.Warn($"{this} is niet eenduidig m.b.t. aanwezigheid van een badkamer; de berekening gaat uit van de aanwezigheid van een badkamer");
						}
					}
				}
				return _usedForBathroom.Value;
			}
		}

		public bool UsedForKitchen
		{
			get
			{
				if (!_usedForKitchen.HasValue)
				{
					// Same rule as UsedForBathroom: any kitchen makes it true, and mixed input
					// warns.
					_usedForKitchen = EmissionDataObjects.Any(em => em.UsedForKitchen);
					if (_usedForKitchen.Value)
					{
						var existsNotUsedForKitchen = EmissionDataObjects.Any(em => !em.UsedForKitchen);
						if (existsNotUsedForKitchen)
						{
							logger.Warn($"{this} is niet eenduidig m.b.t. aanwezigheid van een keuken; de berekening gaat uit van de aanwezigheid van een keuken");
						}
					}
				}
				return _usedForKitchen.Value;
			}
		}

		/// <summary>
		/// 3.3.3.2 Zijn er binnen de tapwaterafgiftesystemen gedeelten met verschillende waarden voor
		/// ϕdhw,emb, f, em;DHW,PipeLength,Kitchen, f, em;DHW,PipeLength,Bathroom, en f, em;DHW,PipeDiameter, kies dan de
		/// ongunstigste waarden.
		/// </summary>
		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter EmissionPipesInternalDiameter
		{
			get
			{
				if (!_emissionPipesInternalDiameter.HasValue)
				{
					// Keeps the largest diameter by GetDiameterOrder. Example: Small, Large,
					// Medium gives Large with a warning, because Large replaced Small; Medium,
					// Small gives Medium and no warning, since the flag is set only when a later
					// entry raises the current value. With no entries the field stays null and
					// .Value throws InvalidOperationException.
					var setFirstValue = true;
					var notEquals = false;
					foreach (var emissionDhwData in EmissionDataObjects)
					{
						if (setFirstValue)
						{
							setFirstValue = false;
							_emissionPipesInternalDiameter = emissionDhwData.EmissionPipesInternalDiameter;
						}
						else if (GetDiameterOrder(emissionDhwData.EmissionPipesInternalDiameter) > GetDiameterOrder(_emissionPipesInternalDiameter.Value))
						{
							notEquals = true;
							_emissionPipesInternalDiameter = emissionDhwData.EmissionPipesInternalDiameter;
						}
					}

					if (notEquals)
					{
						logger.Warn($"{this} is niet eenduidig m.b.t. de diameter van de uittapleidingen; de berekening gaat uit van het ongunstigste geval");
					}
				}
				return _emissionPipesInternalDiameter.Value;
			}
		}

		/// <summary>
		/// Ranks diameters Small 1, Medium 2, Large 3 for the comparison above; any other value
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private static int GetDiameterOrder(GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter diameter)
		{
			switch (diameter)
			{
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter.Small:
					return 1;
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter.Medium:
					return 2;
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwEmissionPipesInternalDiameter.Large:
					return 3;
				default:
					throw new ArgumentOutOfRangeException(nameof(diameter));
			}
		}

		public GardavikNuoGuiDomainModel.QuantityTypeModel.LengthInMeter EmissionPipesLengthKitchen
		{
			get
			{
				if (!_emissionPipesLengthKitchen.HasValue)
				{
					// Longest kitchen pipe across zones; Max over an empty list of this value type
					// throws InvalidOperationException.
					_emissionPipesLengthKitchen = EmissionDataObjects.Max(em => em.EmissionPipesLengthKitchen);
				}
				return _emissionPipesLengthKitchen.Value;
			}
		}

		public GardavikNuoGuiDomainModel.QuantityTypeModel.LengthInMeter EmissionPipesLengthBathroom
		{
			get
			{
				if (!_emissionPipesLengthBathroom.HasValue)
				{
					// Longest bathroom pipe, by the same rule.
					_emissionPipesLengthBathroom = EmissionDataObjects.Max(em => em.EmissionPipesLengthBathroom);
				}
				return _emissionPipesLengthBathroom.Value;
			}
		}

		// 3.3.4b.3.1..2	Eind elektrische circulatie
		// vraag 380.b.    Zijn binnen gebouwgedeelte X alleen in niet bewoonbare ruimten de uittapleidingen niet langer dan 2 m bij gebouwgedeelte X met een functie voor kantoorfunctie of gezondheidszorgfunctie?
		public bool MaxEmissionPipesLengthIsSmallNonResidential
		{
			get
			{
				if (!_maxEmissionPipesLengthIsSmallNonResidential.HasValue)
				{
					// True only when every zone answers yes; All on an empty list yields true.
					_maxEmissionPipesLengthIsSmallNonResidential = EmissionDataObjects.All(em => em.MaxEmissionPipesLengthIsSmallNonResidential);
				}
				return _maxEmissionPipesLengthIsSmallNonResidential.Value;
			}
		}

		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecovery ShowerHeatRecovery
		{
			get
			{
				if (!_hasShowerHeatRecovery.HasValue)
				{
					// Only zones that report shower heat recovery take part; the deferred query is
					// enumerated twice, once by Count and once by the loop, over the same list.
					var showerHeatRecoveries = EmissionDataObjects.Where(em => em.HasShowerHeatRecovery).Select(em => em.ShowerHeatRecovery);
					_hasShowerHeatRecovery = showerHeatRecoveries.Count() > 0;
					if (_hasShowerHeatRecovery.Value)
					{
						// The result is a new object, so the zones' own ShowerHeatRecovery
						// instances are only read here.
						_showerHeatRecovery = new GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecovery();
						var first = true;
						var notEquals = false;
						foreach (var showerHeatRecovery in showerHeatRecoveries)
						{
							if (first)
							{
								first = false;
								_showerHeatRecovery.HasUserDefinedEfficiency = showerHeatRecovery.HasUserDefinedEfficiency;
								// Without a user-defined value the merged efficiency starts at
								// MinUserDefinedEfficiency.
								_showerHeatRecovery.UserDefinedEfficiency =
									showerHeatRecovery.HasUserDefinedEfficiency
									? showerHeatRecovery.UserDefinedEfficiency
									: GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecovery.MinUserDefinedEfficiency;
								_showerHeatRecovery.ConnectionType = showerHeatRecovery.ConnectionType;
							}
							else
							{
								// Vraag 231 Is er voor het tapwatersysteem gebouwgedeelte X met voorziening met warmteterugwinning sprake van:
								// de voorziening is aangesloten op de buitenlucht;
								// de voorziening is aangesloten op de binnenlucht;
								// de voorziening is aangesloten op de ruimtelucht;
								if (showerHeatRecovery.HasUserDefinedEfficiency != _showerHeatRecovery.HasUserDefinedEfficiency)
								{
									notEquals = true;
									// Once any zone lacks a user-defined efficiency, the merged
									// flag becomes false and stays false, and the efficiency
									// comparison below is skipped from then on.
									if (!showerHeatRecovery.HasUserDefinedEfficiency)
									{
										_showerHeatRecovery.HasUserDefinedEfficiency = showerHeatRecovery.HasUserDefinedEfficiency;
									}
								}
								// While the flag holds, the larger efficiency is kept. Example:
								// 0.4 with ToShower and 0.5 with ToGenerator merge to 0.5 with
								// ToGenerator, and a warning is logged.
								if (_showerHeatRecovery.HasUserDefinedEfficiency && showerHeatRecovery.UserDefinedEfficiency != _showerHeatRecovery.UserDefinedEfficiency)
								{
									notEquals = true;
									if ((double)showerHeatRecovery.UserDefinedEfficiency > (double)_showerHeatRecovery.UserDefinedEfficiency)
									{
										// gebruik de grootste waarde
										_showerHeatRecovery.UserDefinedEfficiency = showerHeatRecovery.UserDefinedEfficiency;
									}
								}
								if (showerHeatRecovery.ConnectionType != _showerHeatRecovery.ConnectionType)
								{
									notEquals = true;
									// The connection type with the higher GetConnectionTypeOrder
									// rank wins.
									if (GetConnectionTypeOrder(showerHeatRecovery.ConnectionType) > GetConnectionTypeOrder(_showerHeatRecovery.ConnectionType))
									{
										// gebruik de grootste waarde
										_showerHeatRecovery.ConnectionType = showerHeatRecovery.ConnectionType;
									}
								}
							}
						}

						if (notEquals)
						{
							logger.Warn($"{this} is niet eenduidig m.b.t. douchewarmteterugwinning; de berekening gaat uit van het ongunstigste geval");
						}
					}
					else
					{
						// A null result means no zone has shower heat recovery; it is cached like
						// any computed value.
						_showerHeatRecovery = null;
					}
				}
				return _showerHeatRecovery;
			}
		}

		/// <summary>
		/// Ranks the connections in the order of the engine's codes, shower and generator first.
		/// </summary>
		private static int GetConnectionTypeOrder(GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecoveryConnectionType connectionType)
		{
			// CollectiveSetup ranks highest, so it wins over every other type in the merge;
			// unknown values throw ArgumentOutOfRangeException.
			switch (connectionType)
			{
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecoveryConnectionType.ToShowerAndGenerator:
					return 1;
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecoveryConnectionType.ToShower:
					return 2;
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecoveryConnectionType.ToGenerator:
					return 3;
				case GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.ShowerHeatRecoveryConnectionType.CollectiveSetup:
					return 4;

				default:
					throw new ArgumentOutOfRangeException(nameof(connectionType));
			}
		}

		public override string ToString()
		{
			// Lists the zones of the parent system, which EpgDhwSystem.AddZone fills together with
			// the emission data collected here.
			var text = "Tapwaterafgiftesysteem voor zones";
			foreach (var zone in ParentSystem.Zones)
			{
				text = $"{text} '{zone}'";
			}
			return text;
		}
	}
}
