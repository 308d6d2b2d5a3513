/*
 * Abstract, serializable base for room aspect data that reports IsCalculated; subclasses must
 * carry [Serializable] themselves, since that attribute is not inherited.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostRoomModule
{
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataBase", Justification = "This class is the abstract base class for specific data, so DataBase is not a compound word.")]
	[Serializable]
	public abstract class RoomDataBase
	{
		public abstract Boolean IsCalculated { get; }
	}
}
