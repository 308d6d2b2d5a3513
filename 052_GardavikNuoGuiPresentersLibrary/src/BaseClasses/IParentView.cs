namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    /// <summary>
    /// A top-level window that hosts its own views, outside the main window's tabs.
    /// </summary>
    public interface IParentView
    {
    }
}
