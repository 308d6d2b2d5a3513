using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Aspects;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// Koelingsafgiftepunt dat voorziet in het koelingsafgiftesysteem voor een of meer zones.
	/// </summary>
	public class EpgCoolingSupply
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EpgCoolingSupply"/> class.
		/// </summary>
		/// <param name="coolingSystem">Het <see cref="EpgCoolingSystem"/> waarvan dit object onderdeel uitmaakt.</param>
		public EpgCoolingSupply(EpgCoolingSystem coolingSystem)
		{
			ParentSystem = coolingSystem;
			EmissionDataObjects = new List<EmissionData>();
			SupplySystems = new List<EpgCoolingSupplySystem>();
			ZoneToSupplySystemDictionary = new Dictionary<EpgZone, IList<EpgCoolingSupplySystem>>();
		}

		/// <summary>
		/// Het <see cref="EpgCoolingSystem"/> waarvan dit object onderdeel uitmaakt.
		/// </summary>
		public EpgCoolingSystem ParentSystem { get; private set; }

		/// <summary>
		/// <see cref="Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData"/> objecten van 
		/// de zones die aan het koudeafgiftesysteem zijn gekoppeld.
		/// </summary>
		public IList<EmissionData> EmissionDataObjects { get; private set; }
		
		/// <summary>
		/// De collectie koudeafgiftesystemen.
		/// </summary>
		public IList<EpgCoolingSupplySystem> SupplySystems { get; private set; }

		/// <summary>
		/// Geeft het unieke afgiftesysteem-nummer terug van het opgegeven koudeafgiftesysteem.
		/// </summary>
		/// <param name="coolingSupplySystem">Het koudeafgiftesysteem.</param>
		/// <returns>Het unieke afgiftesysteem-nummer.</returns>
		/// <exception cref="EpgCalculationException"></exception>
		public int GetUniqueEpgCoolingSupplySystemNumber(EpgCoolingSupplySystem coolingSupplySystem)
		{
			// Numbers are 1-based positions in SupplySystems, so a system not in the list gives
			// IndexOf -1, i.e. 0, and is rejected.
			var num = SupplySystems.IndexOf(coolingSupplySystem) + 1;
			if (num < 1)
			{
				throw new EpgCalculationException(
					"Cannot determine unique cooling-supply system number, " + 
					"since the cooling-supply system is not part of the project.", this);
			}
			return num;
		}

		/// <summary>
		/// Geeft het koudeafgiftesysteem terug met het unieke nummer.
		/// </summary>
		/// <param name="coolingSupplySystemNumber">Het houdeafgiftesysteem nummer.</param>
		/// <returns>Het koudeafgiftesysteem.</returns>
		public EpgCoolingSupplySystem GetEpgCoolingSupplySystem(int coolingSupplySystemNumber)
		{
			EpgCoolingSupplySystem coolingSupplySystem = null;
			// Out-of-range numbers, including 0 and negatives, return null instead of throwing,
			// unlike the reverse lookup.
			if (coolingSupplySystemNumber > 0 && coolingSupplySystemNumber <= SupplySystems.Count)
			{
				coolingSupplySystem = SupplySystems[coolingSupplySystemNumber - 1];
			}
			return coolingSupplySystem;
		}

		/// <summary>
		/// Dictionnary van zone tot een collectie van koudeafgiftesystemen.
		/// <para>
		/// Twee veel voorkomende situaties worden met deze structuur afgedekt:
		/// </para>
		/// <para>
		/// Eén zone, voorzien van koude via:<br/> 
		/// - Luchtkanaal op basis van een koude-luchtsgroep;<br/>
		/// - Leidingnet-koelapparaat;<br/>
		/// - Leidingnet-koelplafond;<br/>
		/// - Doorstroom-oppervlakte-koelelement.
		/// </para>
		/// </summary>
		public Dictionary<EpgZone, IList<EpgCoolingSupplySystem>> ZoneToSupplySystemDictionary { get; private set; }

		/// <summary>
		/// Voegt het koudeafgifte supply systeem toe aan de <see cref="ZoneToSupplySystemDictionary"/>.
		/// </summary>
		/// <param name="zone">De bron gegegevens.</param>
		/// <remarks>
		/// <para>
		/// In het geval van EPG wordt er uit gegaan dat als de binnenklimaat gegevens zijn ingevoerd middels de dialoog
		/// waar meerdere zones geselecteerd kunnen worden ook gezorgt moet worden dat de gegevens eenduidig zijn.
		/// </para>
		/// <para>
		/// In deze functie wordt aan de hand van de gegevens bepaald als het koudeafgiftesysteem al is gedefineerd voor een
		/// andere zone. In dat geval wordt deze als zodanig verwerkt om uniciteit in de invoer te garanderen.
		/// </para>
		/// </remarks>
		/// <seealso cref="EpgCoolingSupplySystem"/>
		public void AddSupplySystems(EpgZone zone)
		{
			var supplySystems = new List<EpgCoolingSupplySystem>();
			// The zone is registered before any checks, so a zone without heat or cooling emission
			// still maps to an empty list; adding the same zone twice throws from Dictionary.Add.
			ZoneToSupplySystemDictionary.Add(zone, supplySystems);
			var zoneEmission = zone.GetEmission();

			// Zones whose emission has neither heat nor cold emission get no cooling supply systems.
			if (!zoneEmission.HasHeatEmission && !zoneEmission.HasColdEmission)
			{
				return;
			}

			if (!EmissionDataObjects.Contains(zoneEmission))
			{
				EmissionDataObjects.Add(zoneEmission);
			}

			foreach (var device in zone.EmissionDevices.Where(dev => dev.IsCoolingDevice))
			{
				var localdevice = device;
				// Non-air supply systems are shared per emission device, so a device used by
				// several zones yields one supply system and one number.
				var system = SupplySystems.FirstOrDefault(
					sys => !sys.UsesAirDistribution && sys.EmissionDevice == localdevice);
				if (system == null)
				{
					// The net check runs only when a new supply system is created, since a shared
					// device was already checked for an earlier zone.
					if (!device.CheckDistributionNets())
					{
						throw new EpgCalculationException(string.Format(
							"Emission device '{0}' is not connected to a distribution net or to a distribution net of the wrong type", device), this);
					}
					var supplySystem = new EpgCoolingSupplySystem(this, device);
					SupplySystems.Add(supplySystem);
					supplySystems.Add(supplySystem);
					// A device whose cooling net is relevant is fed centrally through that net;
					// otherwise it is treated as its own local cold generator.
					if (device.TryGetCoolingNet(out DistributionNet net))
					{
						ParentSystem.Distribution.AddDistributionNet(net);
					}
					else
					{
						// This is what fills the local generators that CheckGeneration later
						// limits to one per generation point.
						ParentSystem.Generation.AddLocalGenerator(device);
					}
				}
				else
				{
					supplySystems.Add(system);
				}
			}
			if (zoneEmission.HasMechanicalAirSupply)
			{
				// Mechanical air supply counts as a cooling supply only when the air handling unit
				// has a cooling coil.
				if (zoneEmission.AirHandlingUnit.Data.HasCoolingCoil)
				{
					var zoneAhu = zoneEmission.AirHandlingUnit;
					// Air-side supply systems are shared per AHU, in the same way as devices, so
					// zones on one AHU share one system.
					var system = SupplySystems.FirstOrDefault(sys => sys.UsesAirDistribution && sys.Ahu == zoneAhu);
					if (system == null)
					{
						if (!zoneAhu.Data.CheckDistributionNets())
						{
							throw new EpgCalculationException(string.Format(
								"The cooling coil of AHU '{0}' is not connected to a distribution net or to a distribution net of the wrong type", zoneAhu), this);
						}
						var supplySystem = new EpgCoolingSupplySystem(this, zoneAhu);
						SupplySystems.Add(supplySystem);
						supplySystems.Add(supplySystem);
						// An AHU cooling coil is always fed from a cooling net, and its air
						// distribution is registered alongside it.
						zoneAhu.Data.TryGetCoolingNet(out DistributionNet net);
						ParentSystem.Distribution.AddDistributionNet(net);
						var air = zoneAhu.Data.AirDistribution;
						ParentSystem.Distribution.AddAirDistribution(air);
					}
					else
					{
						supplySystems.Add(system);
					}
				}
			}
		}

		/// <summary>
		/// Checks if the cooling supply system is low temperature <see cref="Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDevice"/>
		/// for all local generator.
		/// </summary>
		/// <returns><c>True</c> if all local generators are low temperature, <c>False</c> otherwise.</returns>
		public bool IsLowTemperatureForLocalDevices
		{
			get
			{
				// All on an empty sequence gives true, so with no locally generating devices this
				// reports low temperature.
				bool isLowTemperature = SupplySystems
					.Where(sys => !sys.UsesAirDistribution && 
						sys.EmissionDevice.IsCoolingDevice && 
						sys.EmissionDevice.HasLocalGeneration)
					.All(sys => sys.EmissionDevice.IsLowTemperature);
				return isLowTemperature;
			}
		}
		/// <summary>
		/// Geeft een tekstuele beschrijving van het object terug.
		/// </summary>
		/// <returns>Tekstuele beschrijving</returns>
		public override string ToString()
		{
			return ParentSystem.Zones.Aggregate(
				new StringBuilder("Koelingsafgiftesysteem voor zones "), 
				(current, zone) => current.Append('\'').Append(zone).Append('\''), current => current.ToString());
		}

	}


	/// <summary>
	/// Afgiftesysteem voor koele  
	/// </summary>
	public class EpgCoolingSupplySystem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EpgCoolingSupplySystem"/> class.
		/// </summary>
		public EpgCoolingSupplySystem(EpgCoolingSupply coolingSupply, EmissionDevice emissionDevice)
		{
			ParentSupply = coolingSupply;
			EmissionDevice = emissionDevice;
			// Exactly one of EmissionDevice and Ahu is set; UsesAirDistribution depends on Ahu
			// being null for device-based systems.
			Ahu = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EpgCoolingSupplySystem"/> class.
		/// </summary>
		public EpgCoolingSupplySystem(EpgCoolingSupply coolingSupply, LibraryItem<AhuData> ahu)
		{
			ParentSupply = coolingSupply;
			EmissionDevice = null;
			Ahu = ahu;
		}

		/// <summary>
		/// Het <see cref="EpgCoolingSupply"/> object waarvan dit object deel uitmaakt.
		/// </summary>
		public EpgCoolingSupply ParentSupply { get; private set; }

		/// <summary>
		/// Het emissie-object van koude dat gebruikt wordt.
		/// </summary>
		public EmissionDevice EmissionDevice { get; private set; }

		/// <summary>
		/// De ahu die gebruikt wordt.
		/// </summary>
		public LibraryItem<AhuData> Ahu { get; private set; }

		/// <summary>
		/// Geeft terug of luchtkanaaldistributie wordt gebruikt.
		/// </summary>
		public bool UsesAirDistribution
		{
			get { return Ahu != null; }
		}
	}
}
