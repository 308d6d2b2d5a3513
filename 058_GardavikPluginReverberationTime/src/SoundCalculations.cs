/*
 * Provides the room-acoustics arithmetic for a closed room: total absorption as the sum of
 * interior-finish, hard-object, extra and air absorption, and reverberation time from the
 * effective volume and that absorption. The effective volume is the room volume minus the summed
 * object volumes. It is used both for air absorption and for the reverberation time, so every
 * volume path goes through GetVolumeShare and its positivity check. Air absorption reads a fixed
 * coefficient table keyed first by frequency band and then by TemperatureAndHumidityType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Plugin.ReverberationTime
{
	public class SoundCalculations
	{
		/// <summary>
		/// Every band maps all six TemperatureAndHumidityType keys. A missing band or key makes
		/// GetAbsorptionCoefficientAir throw KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<FrequencyType, Dictionary<TemperatureAndHumidityType, double>> AbsorptionCoefficientsAir = new Dictionary<FrequencyType, Dictionary<TemperatureAndHumidityType, double>>
		{
			{ FrequencyType.F125Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0001 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0001 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0001 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0001 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0001 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0001 } } },
			{ FrequencyType.F250Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0002 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0002 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0002 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0003 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0003 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0003 } } },
			{ FrequencyType.F500Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0005 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0005 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0005 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0006 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0006 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0006 } } },
			{ FrequencyType.F1000Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0011 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0008 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0007 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0010 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0010 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0011 } } },
			{ FrequencyType.F2000Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0027 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0018 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0014 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0019 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0017 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0017 } } },
			{ FrequencyType.F4000Hz, new Dictionary<TemperatureAndHumidityType, double>{ { TemperatureAndHumidityType.T10Rv30Rv50, 0.0094 }, { TemperatureAndHumidityType.T10Rv50Rv70, 0.0059 }, { TemperatureAndHumidityType.T10Rv70Rv90, 0.0044 }, { TemperatureAndHumidityType.T20Rv30Rv50, 0.0058 }, { TemperatureAndHumidityType.T20Rv50Rv70, 0.0041 }, { TemperatureAndHumidityType.T20Rv70Rv90, 0.0035 } } }
		};

		public static double GetAbsorptionClosedRoom(FrequencyType frequency, TemperatureAndHumidityType temperatureAndHumidity, double roomVolume, Tuple<double, double>[] interiorFinishData, double[] objectVolumes, Tuple<double, double>[] extraAbsorptions)
		{
			// Example at 500 Hz with a coefficient of 0.0005: finishes 30, object entry 0, extra 5
			// and volume 200 give 30 + 0 + 5 + 4 × 0.0005 × 200 = 35.4.
			return GetInteriorFinishAbsorption(interiorFinishData) + GetHardObjectsAbsorption(objectVolumes) + GetExtraAbsorption(extraAbsorptions) + GetAirAbsorption(frequency, temperatureAndHumidity, roomVolume, objectVolumes);
		}

		public static double GetReverberationTimeClosedRoom(double roomVolume, double[] objectVolumes, double absorption)
		{
			// With volume 200, no object volume and absorption 20 this is 0.16001157… × 10 ≈ 1.60
			// s. Zero absorption gives positive infinity rather than an exception.
			return 0.16001157407407404 * (GetVolumeShare(roomVolume, objectVolumes) / absorption);
		}

		internal static double GetAbsorptionCoefficientAir(FrequencyType frequency, TemperatureAndHumidityType temperatureAndHumidity)
		{
			return AbsorptionCoefficientsAir[frequency][temperatureAndHumidity];
		}

		internal static double GetInteriorFinishAbsorption(Tuple<double, double>[] values)
		{
			return values.Sum(value => value.Item1 * value.Item2);
		}

		internal static double GetHardObjectsAbsorption(double[] volumes)
		{
			// Each object contributes its volume raised to the power 2/3: an entry of 8 gives 4,
			// and 0 gives 0.
			return volumes.Sum(volume => Math.Pow(volume, 2.0 / 3.0));
		}

		internal static double GetExtraAbsorption(Tuple<double, double>[] values)
		{
			return values.Sum(value => value.Item1 * value.Item2);
		}

		internal static double GetAirAbsorption(FrequencyType frequency, TemperatureAndHumidityType temperatureAndHumidity, double volume, double[] objectVolumes)
		{
			double absorptionCoefficientAir = GetAbsorptionCoefficientAir(frequency, temperatureAndHumidity);
			// Example: coefficient 0.0011, volume 200 and no objects give 4 × 0.0011 × 200 = 0.88.
			return 4 * absorptionCoefficientAir * GetVolumeShare(volume, objectVolumes);
		}

		private static double GetVolumeShare(double volume, double[] objectVolumes)
		{
			// A zero or negative volume is rejected here, so both the air-absorption and
			// reverberation-time paths fail for such rooms.
			if (volume <= 0)
			{
				throw new ArgumentOutOfRangeException($"A positive volume must be specified. [{volume}]");
			}

			// The net result is the volume minus the summed object volumes: 200 with an object of
			// 8 gives 200 × (1 − 0.04) = 192. A null or empty list leaves the full volume.
			double objectVolumeShare = objectVolumes != null && objectVolumes.Any() ? objectVolumes.Sum() / volume : 0;
			return volume * (1.0 - objectVolumeShare);
		}
	}
}
