/*
 * Colours geometry cells by room for a chosen results type and hands the colour map to the results
 * geometry view. UpdateGeometry clears the shared CellColors dictionary, fills it through one Set
 * method per GeometryResultsType, then passes it to the view; DeInit clears it too. The template
 * modes colour only rooms whose template is not overridden. The air-handling-unit mode gives every
 * room an entry. The current project version comes from the service locator on each access rather
 * than being stored.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Views.Library;

#endregion

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
	public class ResultsGeometryViewPresenter : PresenterBase
	{
		/// <summary>
		/// Resolved on every access, so loops that call this repeatedly resolve the project manager
		/// each time.
		/// </summary>
		protected ProjectVersion CurrentProjectVersion
		{
			get
			{
				return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
			}
		}

		/// <summary>
		/// Keyed by each room's cell; when rooms share a cell, the later room's colour overwrites
		/// the earlier one.
		/// </summary>
		private Dictionary<GeometryPart, Color> CellColors { get; set; }

		public ResultsGeometryViewPresenter(IResultsGeometryView viewBase, IProjectManager projectManager,
			PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider)
			: base(viewBase, projectManager, moduleInfoContainer, licenseProvider)
		{
		}

		public override void DeInit()
		{
			ResetCellColors();
			base.DeInit();
		}

		private void ResetCellColors()
		{
			var rooms = CurrentProjectVersion.Rooms;

			if (CellColors == null)
			{
				// Created on first use with the room count as its initial capacity. After that,
				// the same instance is cleared and reused, so the view receives the same
				// dictionary object on every update.
				CellColors = new Dictionary<GeometryPart, Color>(rooms.Count);
			}

			CellColors.Clear();
		}

		public void UpdateGeometry(GeometryResultsType type)
		{
			ResetCellColors();

			switch (type)
			{
				case GeometryResultsType.InputTemplatesRoomRequirements:
					SetTemplateColorsRequirements();
					break;

				case GeometryResultsType.InputTemplatesOrganisation:
					SetTemplateColorsOrganization();
					break;

				case GeometryResultsType.InputTemplatesArchitectural:
					SetTemplateColorsArchitectural();
					break;

				case GeometryResultsType.InputTemplatesVentilation:
					SetTemplateColorsVentilation();
					break;

				case GeometryResultsType.InputTemplatesEmission:
					SetTemplateColorsEmission();
					break;

				case GeometryResultsType.InputTemplatesEmissionDhw:
					SetTemplateColorsEmissionDhw();
					break;

				case GeometryResultsType.InputCentralInstallationAhu:
					SetAhuColors();
					break;

				default:
					// Result types not listed above throw before the view is updated.
					throw new ArgumentOutOfRangeException();
			}

			((IResultsGeometryView)View).SetCellColors(CellColors, type);
		}

		private void SetTemplateColorsRequirements()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				// Overridden rooms get no entry, so in this mode the view receives no colour for
				// their cells.
				if (!room.RoomRequirements.IsOverriden)
				{
					CellColors[room.Cell] = room.RoomRequirements.TemplateData.Colour;
				}
			}
		}

		private void SetTemplateColorsOrganization()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				if (!room.Organisation.IsOverriden)
				{
					CellColors[room.Cell] = room.Organisation.TemplateData.Colour;
				}
			}
		}

		private void SetTemplateColorsArchitectural()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				if (!room.Architectural.IsOverriden)
				{
					CellColors[room.Cell] = room.Architectural.TemplateData.Colour;
				}
			}
		}

		private void SetTemplateColorsVentilation()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				if (!room.Ventilation.IsOverriden)
				{
					CellColors[room.Cell] = room.Ventilation.TemplateData.Colour;
				}
			}
		}

		private void SetTemplateColorsEmission()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				if (!room.Emission.IsOverriden)
				{
					CellColors[room.Cell] = room.Emission.TemplateData.Colour;
				}
			}
		}

		private void SetTemplateColorsEmissionDhw()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				if (!room.EmissionDhw.IsOverriden)
				{
					CellColors[room.Cell] = room.EmissionDhw.TemplateData.Colour;
				}
			}
		}

		private void SetAhuColors()
		{
			var rooms = CurrentProjectVersion.Rooms;

			foreach (var room in rooms)
			{
				// The emission in effect for the current variant decides the unit, and rooms
				// without an air handling unit are coloured white.
				var emission = room.GetActualEmission(CurrentProjectVersion.CurrentVariant);
				var ahu = emission.AirHandlingUnit;

				CellColors[room.Cell] = ahu != null ? ahu.Colour : Color.White;
			}
		}
	}
}
