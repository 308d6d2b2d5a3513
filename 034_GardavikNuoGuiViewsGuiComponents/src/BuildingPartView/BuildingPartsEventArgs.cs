/*
 * Passes a list of building parts to event handlers through a read-only view, so handlers cannot
 * add or remove parts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
	public class BuildingPartsEventArgs : EventArgs
	{
		public BuildingPartsEventArgs(IList<BuildingPart> buildingParts)
		{
			// The wrapper does not copy the list, so later changes to the caller's list still show
			// through; a null list throws ArgumentNullException.
			BuildingParts = new ReadOnlyCollection<BuildingPart>(buildingParts);
		}

		public ReadOnlyCollection<BuildingPart> BuildingParts { get; }
	}
}
