/*
 * Lists three launch cases: no activation, old-style activation and new-style activation.
 */
namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    internal enum LaunchActivationType
    {
        NoActivation,
        OldStyleActivation,
        NewStyleActivation
    }
}
