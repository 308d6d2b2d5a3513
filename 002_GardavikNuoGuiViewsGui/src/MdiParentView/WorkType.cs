/*
 * Lists three kinds of work: heat loss calculation, cooling need calculation, and project loading.
 */
namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    internal enum WorkType
    {
        HeatLossCalculation,
        CoolingNeedCalculation,
        LoadProject
    }
}
