using System.Collections.Generic;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    /// <summary>
    /// Definition of the results geometry view.
    /// </summary>
    public interface IResultsGeometryView : IViewBase, IResultsUserControl
    {
        /// <summary>
        /// Clears the cell colors.
        /// </summary>
        void ClearCellColors();

        /// <summary>
        /// Sets the colors of the cells based on results.
        /// </summary>
        /// <param name="dictionary">Dictionary with cells and colors</param>
        /// <param name="type">The results type being displayed.</param>
        void SetCellColors(Dictionary<GeometryPart, Color> dictionary, GeometryResultsType type);
    }
}
