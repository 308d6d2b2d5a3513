namespace Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView
{
    using Gardavik.Elements.Presenters;

    /// <summary>
    /// Definition of the view for the Solar collector only components.
    /// </summary>
    public interface ISolarCollectorView : IView
    {
        /// <summary>
        /// Disable binding and re-enable it again after initializing.
        /// </summary>
        void EndInitView();
    }
}
