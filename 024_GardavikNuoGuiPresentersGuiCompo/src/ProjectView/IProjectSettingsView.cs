namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    using System;
    using System.Windows.Forms;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    /// <summary>
    /// Definition of the Project settings view.
    /// </summary>
    public interface IProjectSettingsView : IViewComponentBase, IViewBindableBase
    {
        /// <summary>
        /// Occurs when the has flush ventilation changes.
        /// </summary>
        event EventHandler HasFlushVentilationChanged;

        /// <summary>
        /// Occurs when the setting for heat loss calculation method changes.
        /// </summary>
        event EventHandler HeatLossCalculationMethodChanged;

        /// <summary>
        /// Occurs when the setting for enable flexible reports changes.
        /// </summary>
        event EventHandler EnableFlexibleReportsChanged;

        /// <summary>
        /// Asks for the reset of the old graphical input.
        /// </summary>
        /// <returns>The dialogResult</returns>
        DialogResult AskForResetOldGraphicalInput();

        /// <summary>
        /// Ask for the translate graphical to textual input result.
        /// </summary>
        /// <returns>The dialog result</returns>
        DialogResult AskForTranslateGraphicalToTextualInput();
    }
}
