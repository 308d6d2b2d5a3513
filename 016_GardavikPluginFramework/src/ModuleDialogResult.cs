/*
 * Names the outcomes a module dialog can end with; None is the zero default.
 */
namespace Gardavik.Plugin.Framework
{
    public enum ModuleDialogResult
    {
        None,
        Ok,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }
}
