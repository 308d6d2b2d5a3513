/*
 * A view that binds one numeric volume field to the current item of a shared binding source, and
 * shows or highlights that field according to the presenter's module lists. SetBindings links the
 * editor's Value to StorageTankVolume and writes edits back on every property change.
 * UpdateControls reads the current item, shows or hides the label, editor and unit together, and
 * colors the label from the highlighted modules.
 */
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class DhwBoilerCollectiveDirectUserControl : Library.ModelViewPresenter.BaseView, IDhwBoilerCollectiveDirectUserView
    {
        public DhwBoilerCollectiveDirectUserControl(ComponentInputModeType viewInputMode, System.Windows.Forms.BindingSource bindingSource)
            : base(viewInputMode, bindingSource)
        {
            InitializeComponent();
            Presenter = new DhwBoilerCollectiveDirectPresenter(this);
        }

        /// <summary>
        /// Sets the bindings.
        /// </summary>
        protected override sealed void SetBindings()
        {
            uneVolume.DataBindings.Add(new System.Windows.Forms.Binding("Value", ViewBindingSource, "StorageTankVolume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged)); 
        }

        public override void UpdateControls()
        {
            SuspendLayout();
            // The current item must be a DhwGasBoilerCollectiveDirectData; any other type makes
            // this cast throw.
            var dhwBoilerCollectiveDirectData = (DhwGasBoilerCollectiveDirectData)ViewBindingSource.Current;
            var usedAndLicensedModules = Presenter.UsedAndLicensedModules;
            var highlightModuleTypes = Presenter.HighlightedAndLicensedModules;
            lblVolume.Visible = uneVolume.Visible = lblVolumeUnit.Visible = IsVisible(dhwBoilerCollectiveDirectData, "StorageTankVolume", usedAndLicensedModules);
            lblVolume.Appearance.ForeColor = TextColor(dhwBoilerCollectiveDirectData, "StorageTankVolume", highlightModuleTypes);
            ResumeLayout();
        }
    }
}
