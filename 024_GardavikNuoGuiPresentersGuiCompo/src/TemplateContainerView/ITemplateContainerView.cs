namespace Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView
{
    using System;

    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    /// <summary>
    /// Definition of the template container view.
    /// </summary>
    public interface ITemplateContainerView : IViewBindableBase
    {
        /// <summary>
        /// Gets the type of the template aspect.
        /// </summary>
        Type TemplateAspectType { get; }

        /// <summary>
        /// Sets the templates of the comboBox.
        /// </summary>
        /// <param name="templates">The templates.</param>
        void SetComboBoxTemplates(object templates);
    }
}
