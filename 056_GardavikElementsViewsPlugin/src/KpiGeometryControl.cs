/*
 * Colors each geometry mark by its KPI value through KpiColors, ignoring the color scheme passed
 * in.
 */
using System.Drawing;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    public class KpiGeometryControl : GeometryControl
    {
        public override Color GetColor(ColorScheme colorScheme, double? value)
        {
            return KpiColors.DetermineMarkColor(value);
        }
    }
}
