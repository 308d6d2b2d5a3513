/*
 * Supplies a geometry control's color by passing the color scheme and value straight to
 * DataColors.DetermineColor.
 */
using System.Drawing;

using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    public class DataGeometryControl : GeometryControl
    {
        public override Color GetColor(ColorScheme colorScheme, double? value)
        {
            return DataColors.DetermineColor(colorScheme, value);
        }
    }
}
