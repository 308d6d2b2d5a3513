/*
 * Computes a room's absorption and reverberation time in each frequency band from its
 * ReverberationTemplate aspect. For every band it builds (absorption coefficient, area) pairs for
 * the interior finish of each building part, taken either from the part's ConstructionsTool or
 * from materials the template chooses. It adds pairs for the extra absorption materials and passes
 * them, with the room volume and the hard-object entry, to SoundCalculations. The per-band results
 * go into new AbsorptionResultData and ReverberationTimeResultData objects, whose requirements are
 * set only after the loop.
 */
using System;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Model;

namespace Gardavik.Plugin.ReverberationTime
{
	public static class ReverberationTimeCalculation
	{
		public static Tuple<AbsorptionResultData, ReverberationTimeResultData> GetCalculationData(RoomBase room, CalculationProcessBase calculationProcess)
		{
			ReverberationTemplate reverberationTemplate = room.GetAspectData<ReverberationTemplate>(calculationProcess);

			AbsorptionResultData absorptionResult = new AbsorptionResultData();
			ReverberationTimeResultData reverberationTimeResult = new ReverberationTimeResultData();

			// The volume must be positive, because SoundCalculations throws
			// ArgumentOutOfRangeException for a zero or negative volume.
			double roomVolume = (double)room.GetVolume(VolumeType.InternalDimensionsBelowPlenum, calculationProcess);
			TemperatureAndHumidityType temperatureAndHumidity = reverberationTemplate.TemperatureAndHumidity;
			// Materialised once so the same building parts are reused for every band instead of
			// being queried again.
			BuildingPartBase[] buildingParts = room.GetBuildingParts().ToArray();
			// A single entry that SoundCalculations both turns into hard-object absorption and
			// subtracts from the room volume. When HasHardObjects is false it is 0, which adds
			// nothing and removes nothing.
			double[] objectVolume = new[] { reverberationTemplate.HasHardObjects ? reverberationTemplate.HardObjectsArea : 0.0 };

			// Each band iterated here must have a row in the air-absorption table of
			// SoundCalculations, whose indexer lookup throws otherwise.
			foreach (FrequencyType frequency in Enum.GetValues(typeof(FrequencyType)))
			{
				Tuple<double, double>[] interiorFinishData = GetInteriorFinishData(room, reverberationTemplate, buildingParts, frequency, calculationProcess);
				Tuple<double, double>[] extraAbsorption = GetExtraAbsorptionData(reverberationTemplate, frequency);

				double absorption = SoundCalculations.GetAbsorptionClosedRoom(frequency, temperatureAndHumidity, roomVolume, interiorFinishData, objectVolume, extraAbsorption);

				// Under NoRequirement no absorption is stored, so the absorption result stays
				// empty and its Comply reports true.
				if (reverberationTemplate.AbsorptionRequirement != AbsorptionRequirementType.NoRequirement)
				{
					absorptionResult.Absorptions.Add(frequency, absorption);
				}
				reverberationTimeResult.ReverberationTimes.Add(frequency, SoundCalculations.GetReverberationTimeClosedRoom(roomVolume, objectVolume, absorption));
			}

			// Under the building-code option the requirement is volume / 8. For example, 200 m³
			// gives 25 m²o.r. Otherwise the user value is taken, including for NoRequirement.
			absorptionResult.Requirement = reverberationTemplate.AbsorptionRequirement == AbsorptionRequirementType.AccordingToBuildingCodes2012 ? roomVolume / 8.0 : reverberationTemplate.AbsorptionRequirementValue;
			// Only UserDefined yields a reverberation-time requirement. Any other option leaves it
			// null, which the result shows as "---".
			reverberationTimeResult.Requirement = reverberationTemplate.ReverberationTimeRequirement == ReverberationTimeRequirementType.UserDefined ? reverberationTemplate.ReverberationTimeRequirementValue : (double?)null;

			return Tuple.Create(absorptionResult, reverberationTimeResult);
		}

		internal static Tuple<double, double>[] GetInteriorFinishData(RoomBase room, ReverberationTemplate reverberationTemplate, System.Collections.Generic.IEnumerable<BuildingPartBase> buildingParts, FrequencyType frequency, CalculationProcessBase calculationProcess)
		{
			// Detailed mode reads each part's own construction finishes. Any other InteriorFinish
			// value falls back to the template's materials.
			if (reverberationTemplate.InteriorFinish == InteriorFinishType.DetailedAccordingFinishBuildingPart)
			{
				return GetInteriorFinishDataUsingBuildingParts(room, buildingParts, frequency, calculationProcess);
			}
			else
			{
				return GetInteriorFinishDataUsingTemplate(room, buildingParts, reverberationTemplate, frequency, calculationProcess);
			}
		}

		internal static Tuple<double, double>[] GetInteriorFinishDataUsingTemplate(RoomBase room, System.Collections.Generic.IEnumerable<BuildingPartBase> buildingParts, ReverberationTemplate reverberationTemplate, FrequencyType frequency, CalculationProcessBase calculationProcess)
		{
			return buildingParts.Select(buildingPart => GetInteriorFinishDataUsingTemplate(room, buildingPart, reverberationTemplate, frequency, calculationProcess)).ToArray();
		}

		internal static Tuple<double, double> GetInteriorFinishDataUsingTemplate(RoomBase room, BuildingPartBase buildingPart, ReverberationTemplate reverberationTemplate, FrequencyType frequency, CalculationProcessBase calculationProcess)
		{
			Material material = reverberationTemplate.GetInteriorFinishMaterial(room, buildingPart);
			// Area is the part's internal area below the plenum. The pair is (coefficient, area)
			// and is later multiplied into an absorption area.
			return Tuple.Create(material.GetAbsorptionCoefficient(frequency), (double)buildingPart.GetArea(AreaType.InternalDimensionsBelowPlenum, calculationProcess, true).Value);
		}

		internal static Tuple<double, double>[] GetInteriorFinishDataUsingBuildingParts(RoomBase room, System.Collections.Generic.IEnumerable<BuildingPartBase> buildingParts, FrequencyType frequency, CalculationProcessBase calculationProcess)
		{
			return buildingParts.Select(buildingPart => GetInteriorFinishDataUsingBuildingPart(room, buildingPart, frequency, calculationProcess)).ToArray();
		}

		internal static Tuple<double, double> GetInteriorFinishDataUsingBuildingPart(RoomBase room, BuildingPartBase buildingPart, FrequencyType frequency, CalculationProcessBase calculationProcess)
		{
			ConstructionsTool constructionsTool = buildingPart.GetAspectData<ConstructionsTool>(calculationProcess);
			// ConstructionStartsFrom(room) decides which face of the construction counts for this
			// room: the inside/below finish when true, otherwise the outside/up finish.
			var material = buildingPart.ConstructionStartsFrom(room) ? constructionsTool.FinishInsideBelowMaterial : constructionsTool.FinishOutsideUpMaterial;
			return Tuple.Create(material.GetAbsorptionCoefficient(frequency), (double)buildingPart.GetArea(AreaType.InternalDimensionsBelowPlenum, calculationProcess, true).Value);
		}

		internal static Tuple<double, double>[] GetExtraAbsorptionData(ReverberationTemplate reverberationTemplate, FrequencyType frequency)
		{
			var values = new System.Collections.Generic.List<Tuple<double, double>>();
			// A null material list yields an empty array, which contributes zero extra absorption.
			if (reverberationTemplate.ExtraAbsorptionMaterials != null)
			{
				values.AddRange(reverberationTemplate.ExtraAbsorptionMaterials.Select(material => Tuple.Create(material.GetAbsorptionCoefficient(frequency), material.Area)));
			}
			return values.ToArray();
		}
	}
}
