namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    using System.Collections.Generic;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Interfaces;

    /// <summary>
    /// Definition of the calculation module info view.
    /// </summary>
    public interface ICalculationModuleInfoView : IView
    {
        /// <summary>
        /// Sets the module info items.
        /// </summary>
        /// <param name="moduleInfoItems">The module info items.</param>
        void SetModuleInfoItems(ICollection<CalculationModuleInfo> moduleInfoItems);

        /// <summary>
        /// Licenses the has changed.
        /// </summary>
        /// <param name="moduleInfo">The module info.</param>
        void LicenseHasChanged(ICalculationModuleInfo moduleInfo);
    }
}
