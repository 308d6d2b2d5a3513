/*
 * Builds the report settings dialog over the owner window given at construction and passes it to
 * the form size context resolved from the service locator. Whatever AddForm returns is handed back
 * as the settings view.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.Elements.Views.Forms;

    public class ReportSettingsDialogFactory : IReportSettingsDialogFactory
    {
        /// <summary>
        /// Passed to each new dialog, which uses it as the parent window when shown modally.
        /// </summary>
        private readonly IWin32Window _owner;
        /// <summary>
        /// Report settings dialog factory
        /// </summary>
        /// <param name="owner"></param>
        public ReportSettingsDialogFactory(IWin32Window owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Creates the report settings view
        /// </summary>
        /// <returns>The report settings view</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The configurator dialog is disposed by the calling method.")]
        public IReportSettingsView CreateReportSettingsView()
        {
            var formSizeContext = ServiceLocator.Container.Resolve<IFormSizeContext>();

            return formSizeContext.AddForm<ReportSettingsDialog>(new ReportSettingsDialog(_owner));
        }
    }
}
