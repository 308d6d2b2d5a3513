/*
 * Proposes the next room number from the room numbers of the current project version, which is
 * resolved through the service locator on each call.
 */
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
	internal static class RoomNumberCreator
	{
		public static string Create()
		{
			var sorted = CurrentProjectVersion.Rooms.Select(room => room.RoomNumber).ToArray();

			System.Array.Sort(sorted, new AlphanumericStringComparer());
			// With no rooms the result is "1" unchanged; otherwise the last number in alphanumeric
			// order goes to StringIncreaser.
			var last = sorted.Any() ? sorted.Last() : "1";

			return sorted.Any() ? StringIncreaser.Increase(last) : last;
		}

		private static ProjectVersion CurrentProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
	}
}
