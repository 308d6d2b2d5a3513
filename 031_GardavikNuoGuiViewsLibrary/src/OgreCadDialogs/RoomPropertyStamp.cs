using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
	/// <summary>
	/// Decorator for <see cref="CopyableRoomProperties"/>.
	/// Each time copying the properties to a destination <see cref="Room"/>,
	/// the last room number is incremented and copied also.
	/// </summary>
	public class RoomPropertyStamp
	{
		private readonly CopyableRoomProperties _source;
		
		public RoomPropertyStamp(CopyableRoomProperties source)
		{
			_source = source;
		}

		public void Stamp(Room destination)
		{
			// A new number is taken just before each copy, so repeated stamps give successive free
			// numbers; the shared source keeps the last one.
			_source.RoomNumber = RoomNumberCreator.Create();
			_source.Apply(destination);
		}
	}
}
