namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.Presenters.Library;

    /// <summary>
    /// Definition of the view for the Photo voltaic only components.
    /// </summary>
    public interface IPhotoVoltaicView : IView
    {
        /// <summary>
        /// Gets the input mode type.
        /// </summary>
        ComponentInputModeType ComponentInputModeType { get; }

        /// <summary>
        /// If a item is in use in a variant, prevent modification
        /// </summary>
        /// <param name="item">The item.</param>
        void DisableFieldsOfInUseItem(PhotoVoltaicOnly item);

        /// <summary>
        /// Disable binding and re-enable it again after initializing.
        /// </summary>
        void EndInitView();
    }
}
