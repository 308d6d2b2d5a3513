/*
 * Adds air handling unit settings to an existing simulation report. AddSystemData finds the air
 * conditioning element at a fixed XPath. It then takes the AHU data of the first calculated room
 * that has air handling and treats it as the central unit. Adiabatic cooling is always written,
 * while mixing box, humidifier and dehumidifier values are added only when the unit has that
 * feature.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	internal class SystemImport
	{
		private readonly ProjectVersion _projectVersion;

		public SystemImport(ProjectVersion projectVersion)
		{
			_projectVersion = projectVersion;
		}
		
		public void AddSystemData(XDocument xmlReport)
		{
			XElement acElement = xmlReport.XPathSelectElement("/BuildingSimulation/OutputOfInput/HeatInjection_ExtractionBySystem/Building/Supply/CentralSupplyAir/AirConditioning");

			AddAirHandlingData(acElement);
		}

		private void AddAirHandlingData(XElement acElement)
		{
			// The query is lazy and FirstOrDefault stops at the first match, so room order in the
			// project version decides which room's AHU settings represent the central unit.
			var acRooms = 
				from room in _projectVersion.Rooms
				where room.IsCalculated()
				where room.HasAirHandling
				select room;
			
			var airHandlingUnitReferenceRoom = acRooms.FirstOrDefault();
			// With no calculated air-handling room, the report is left unchanged.
			if (airHandlingUnitReferenceRoom != null)
			{
				var centralAhuData = airHandlingUnitReferenceRoom.ActualEmission.AirHandlingUnit.Data;

				AddAdiabaticCoolingData(acElement, centralAhuData);
				AddRecirculationData(acElement, centralAhuData);
				AddHumidifierData(acElement, centralAhuData);
				AddDehumidifierData(acElement, centralAhuData);
			}
		}

		private void AddAdiabaticCoolingData(XElement acElement, DomainModel.ProjectModel.EmissionModel.AhuData centralAhuData)
		{
			var coolingCoil = acElement.XPathSelectElement("CoolingCoil");
			// Written as 1 or 0 rather than as a boolean, and added whether or not the feature is
			// on.
			coolingCoil.Add(new XElement("AdiabaticCooling", (centralAhuData.HasAdiabaticCooling ? 1 : 0)));
		}

		private void AddRecirculationData(XElement acElement, DomainModel.ProjectModel.EmissionModel.AhuData centralAhuData)
		{
			if (centralAhuData.HasRecirculation)
			{
				// The child element names are looked up relative to the air conditioning element,
				// so they must match the report's structure exactly.
				var mixingBox = acElement.XPathSelectElement("MixingBox");
				mixingBox.Add(new XElement("OutsideAirPerc", centralAhuData.Recirculation.MinimumOutsideAirPercentage.Value));
				mixingBox.Add(new XElement("OutsideAirTemperature", centralAhuData.Recirculation.MaximumOutsideAirTemperatureForMinumumOutsideAir.Value));
			}
		}

		private void AddHumidifierData(XElement acElement, DomainModel.ProjectModel.EmissionModel.AhuData centralAhuData)
		{
			if (centralAhuData.HasHumidification)
			{
				var humidifier = acElement.XPathSelectElement("Humidifier");
				humidifier.Add(new XElement("Setpoint", centralAhuData.Humidification.RelativeHumiditySetpoint.Value));
			}
		}

		private void AddDehumidifierData(XElement acElement, DomainModel.ProjectModel.EmissionModel.AhuData centralAhuData)
		{
			if (centralAhuData.HasDehumidification)
			{
				var dehumidifier = acElement.XPathSelectElement("DeHumidifier");
				dehumidifier.Add(new XElement("Setpoint", centralAhuData.Dehumidification.RelativeHumiditySetpoint.Value));
			}
		}
	}
}
