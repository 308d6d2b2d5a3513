/*
 * Tracks three progress bar phases: none, counting down, or shown.
 */
namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    internal enum ProgressBarState
    {
        None,
        CountingDown,
        Shown,
    }
}
