using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// A wizard page on a WizardBaseForm that works on a local WizardDataObject copy; SaveData and
    /// LoadData move data between that copy and the page.
    /// </summary>
    public interface IWizardUserControl : IView
    {
        /// <summary>
        /// Gets or sets whether the form was finished.
        /// </summary>
        bool FormOk { get; set; }

        /// <summary>
        /// Gets whether the form has built up enough data to show a preview.
        /// </summary>
        bool ShowPreview { get; }

        /// <summary>
        /// The base form on which this user controls is located.
        /// </summary>
        WizardBaseForm BaseForm { get; set; }

        /// <summary>
        /// Notifies when <see cref="FormOk"/> has changed
        /// </summary>
        event EventHandler FormOkChanged;

        /// <summary>
        /// Gets or sets the WizardDataObject assigned to this control.
        /// This wizardDataObject is the local copy of the original
        /// wizard-data-object the control is bind to.
        /// </summary>
        WizardDataObject WizardDataObject { get; set; }

        /// <summary>
        /// Save the wizard data
        /// </summary>
        /// <param name="previous">True if the back button is pressed, false otherwise</param>
        void SaveData(bool previous);

        /// <summary>
        /// Loads the wizard data
        /// </summary>
        void LoadData();
    }
}
