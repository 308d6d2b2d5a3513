/*
 * Loggers that each pair an engine error id with an ErrorKey through HeatLossErrorLoggerBase and
 * notify the user when Log is called. Each subclass differs only in which object the notification
 * is attached to: the building part, the room, the construction, or none at all. Log arguments
 * that a subclass does not use are ignored.
 */
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Log Building part errors
	/// </summary>
	internal class BuildingPartLogger : HeatLossErrorLoggerBase
	{
		internal BuildingPartLogger(int engineErrorId, ErrorKey errorKey)
			: base(engineErrorId, errorKey)
		{
		}

		/// <summary>
		/// Only buildingPart is used; room, construction and additionalData are ignored.
		/// </summary>
		internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
		{
			Logger.NotifyUser(ErrorKey, buildingPart);
		}
	}

	internal class Error249Logger : HeatLossErrorLoggerBase
	{
		/// <summary>
		/// The id 249 and its key are fixed here, so callers pass no arguments.
		/// </summary>
		internal Error249Logger()
			: base(249, ErrorKey.DefaultAreaHasNoReferenceSurface)
		{
		}

		internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
		{
			// No object is attached, and every Log argument is ignored.
			Logger.NotifyUser(ErrorKey);
		}
	}

	public class RoomEmissionLogger : HeatLossErrorLoggerBase
	{
		internal RoomEmissionLogger(int engineErrorId, ErrorKey errorKey)
			: base(engineErrorId, errorKey)
		{
		}

		internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
		{
			// Gives the same notification as RoomErrorLogger: the key, attached to the room.
			Logger.NotifyUser(ErrorKey, room);
		}
	}

	/// <summary>
	/// Log Room errors
	/// </summary>
	internal class RoomErrorLogger : HeatLossErrorLoggerBase
	{
		internal RoomErrorLogger(int engineErrorId, ErrorKey errorKey)
			: base(engineErrorId, errorKey)
		{
		}

		internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
		{
			Logger.NotifyUser(ErrorKey, room);
		}
	}

	/// <summary>
	/// Log Construction errors
	/// </summary>
	internal class ConstructionErrorLogger : HeatLossErrorLoggerBase
	{
		internal ConstructionErrorLogger(int engineErrorId, ErrorKey errorKey)
			: base(engineErrorId, errorKey)
		{
		}

		internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
		{
			// Attaches the notification to the construction; the other arguments are ignored.
			Logger.NotifyUser(ErrorKey, construction);
		}
	}
}
