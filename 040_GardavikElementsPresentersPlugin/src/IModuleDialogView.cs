/*
 * Declares a view that shows a module dialog and returns its result.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IModuleDialogView : IView
    {
        ModuleDialogResult ShowDialog(IModuleDialog dialog);
    }
}
