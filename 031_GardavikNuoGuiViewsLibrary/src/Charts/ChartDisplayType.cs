/*
 * Lists chart layouts: 3D bars, 2D scatter and 2D composite.
 */
namespace Gardavik.NuoGui.Views.Library.Charts
{
    public enum ChartDisplayType
    {
        Bar3D, 
        Scatter2D, 
        Composite2D
    };
}
