/*
 * Sets up an air handling unit editor. The constructor picks the library set that matches the
 * view's input mode, then gives the view its unit list and two filtered network lists. The other
 * two members answer questions about fan power, using the project settings and the view's current
 * unit data.
 */
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView
{
    public class AirHandlingUnitViewPresenter : PresenterBase
    {
        public AirHandlingUnitViewPresenter(IAirHandlingUnitView view) : base(view)
        {
            var libraries = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);
            view.SetSource(libraries.AhuLibrary);
            // Each binding source holds only the networks that the matching coil type accepts, so
            // the heating and cooling pickers offer different subsets of the same library.
            view.BindingSourceDistributionNetHeating = new BindingSource
                {
                    DataSource = libraries.DistributionNetLibrary.Where(net => HeatingCoil.CheckDistributionNet(net.Data.DistributionType)),
                    DataMember = string.Empty
                };
            view.BindingSourceDistributionNetCooling = new BindingSource
                {
                    DataSource = libraries.DistributionNetLibrary.Where(net => CoolingCoil.CheckDistributionNet(net.Data.DistributionType)),
                    DataMember = string.Empty
                };
        }

        public bool FanPowerBasedOnFlatRate(ComponentInputModeType inputMode)
        {
            // In master data mode this is always false; in any other mode it is the flat-rate
            // setting of the current project version.
            return inputMode != ComponentInputModeType.MasterData && ProjectManager.CurrentProjectVersion.Settings.EpgCalculationSettings.FanPowerBasedOnFlatRate;
        }
		
        public bool HasFans
        {
            get 
            {  
                AhuData ahuData = ((IAirHandlingUnitView)View).AhuData;
                // A view with no unit data reports no fans instead of failing.
                if (ahuData == null)
                {
                    return false;
                }
                return ahuData.HasMechanicalAirSupply || ahuData.HasMechanicalAirExhaust;
            }
        }
    }
}
