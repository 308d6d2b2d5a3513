using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.View
{
    /// <summary>
    /// The climate file import wizard: the file is analysed when leaving the first step and
    /// converted when leaving the properties step; the last step shows the outcome.
    /// </summary>
    public class WizardClimateFileImportForm : WizardBaseForm
    {
        public WizardClimateFileImportForm(IView view) : base(view as IViewBase)
        {
            Text = "Climate file import wizard";
            WizardDataObject = new ClimateFileImportData(new ClimateFile(), new AnalysisTool(), new ConversionTool());
            AddUserControl(new UctrlWizardStep1SelectFile(), WizardClimateFileImportFormResources.Select);
            AddUserControl(new UctrlWizardStep2Properties(), WizardClimateFileImportFormResources.Properties);
            AddUserControl(new UctrlWizardStep3Result(), WizardClimateFileImportFormResources.Result);
        }
    }
}
