/*
 * Declares a geometry view that colors geometry parts, marks selected rooms, maps a nullable value
 * through a color scheme to a color, and raises CellsSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IGeometryView : IView
    {
        event EventHandler<CellListEventArgs> CellsSelected;
        void SetCellColors(Dictionary<GeometryPart, Color> geometryPartColors);
        void SetSelectedRooms(IList<Room> rooms);
        Color GetColor(ColorScheme colorScheme, double? value);

    }
}
