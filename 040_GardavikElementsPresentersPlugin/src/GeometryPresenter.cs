/*
 * Base for presenters that colour a building geometry view. It forwards the view's cell selections
 * as its own CellsSelected event and maps values held on data containers to coloured geometry
 * parts. GetCellColors asks the view for a colour per value under the current ColorScheme. It then
 * spreads that colour to cells by container level: every room for the project, the rooms of a
 * group, a single room, a building part's face and any stitch, or every building part whose actual
 * construction in the current variant is the given one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
	public abstract class GeometryPresenter : Presenter<IGeometryView>
	{
		/// <summary>
		/// Rooms walked by the project and construction cases.
		/// </summary>
		private readonly IEnumerable<Room> _rooms;
		private bool _disposed;

		public virtual event EventHandler<CellListEventArgs> CellsSelected;

		protected GeometryPresenter(IGeometryView view, IEnumerable<Room> rooms)
			: base(view)
		{
			_rooms = rooms;
		}

		public override void InitView()
		{
			SubscribeToEventsOfExternalObjects();
		}

		/// <summary>
		/// Detaches from the view only once and only when disposing; the base class is called each
		/// time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromEventsOfExternalObjects();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void SubscribeToEventsOfExternalObjects()
		{
			View.CellsSelected += ViewOnCellSelectedEventHandler;
		}

		private void UnsubscribeFromEventsOfExternalObjects()
		{
			if (View != null)
			{
				View.CellsSelected -= ViewOnCellSelectedEventHandler;
			}
		}

		private void ViewOnCellSelectedEventHandler(object sender, CellListEventArgs e)
		{
			CellsSelected?.Invoke(this, new CellListEventArgs(e.Cells));
		}

		protected ColorScheme ColorScheme { get; set; }

		protected internal Dictionary<GeometryPart, Color> GetCellColors(
			IDictionary<IDataContainer, double?> dataContainerValues)
		{
			if (dataContainerValues == null)
			{
				throw new ArgumentNullException(nameof(dataContainerValues));
			}

			// Cells are added with Dictionary.Add, so a part reached twice in one call, for
			// instance by a project value and a room value, throws ArgumentException.
			var cellColors = new Dictionary<GeometryPart, Color>();
			foreach (var pair in dataContainerValues)
			{
				// A null value is passed to the view as it stands; the view decides how it is
				// coloured.
				var cellColor = View.GetColor(ColorScheme, pair.Value);

				switch (pair.Key.ContainerLevel)
				{
					// A project-level value colours every room's cell.
					case ContainerLevel.Project:
						foreach (var room in _rooms)
						{
							cellColors.Add(room.Cell, cellColor);
						}

						break;

					case ContainerLevel.Group:
					{
						// A group colours all the rooms it contains.
						foreach (var room in ((Group) pair.Key).ToRooms())
						{
							cellColors.Add(room.Cell, cellColor);
						}

						break;
					}

					case ContainerLevel.Room:
					{
						var room = (Room) pair.Key;

						cellColors.Add(room.Cell, cellColor);
						break;
					}

					case ContainerLevel.BuildingPart:
						ColorBuildingPart((BuildingPart) pair.Key, cellColors, cellColor);

						break;

					case ContainerLevel.Construction:
					{
						var construction = (Construction) pair.Key;

						// Parts shared by several rooms are taken once through Distinct; the
						// project manager is resolved for every part tested.
						foreach (var buildingPart in _rooms
							.SelectMany(x => x.GetBuildingParts())
							.Distinct()
							.Where(x => (DomainObject) x.GetActualConstruction(
											ServiceLocator.Container.Resolve<NuoGui.DomainModel.Interfaces.IProjectManager>()
												.CurrentProjectVersion
												.CurrentVariant) == construction))
						{
							ColorBuildingPart(buildingPart, cellColors, cellColor);
						}

						break;
					}
				}
			}

			return cellColors;
		}

		private static void ColorBuildingPart(BuildingPart buildingPart, IDictionary<GeometryPart, Color> cellColors,
											  Color cellColor)
		{
			cellColors.Add(buildingPart.Face, cellColor);

			if (buildingPart.Face is MainFace mainFace && mainFace.Stitch != null)
			{
				cellColors.Add(mainFace.Stitch, cellColor);
			}
		}

		public void SetSelectedRooms(IList<Room> rooms)
		{
			View.SetSelectedRooms(rooms);
		}
	}
}
