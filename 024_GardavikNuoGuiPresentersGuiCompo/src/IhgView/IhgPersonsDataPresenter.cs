/*
 * Exposes four values from the Ihg object inside the view's IhgPeronsData: its unit, its activity
 * type, and its summer and winter clothing types. Each getter reads through the view on every
 * access. Nothing is cached, so the values follow whatever data the view holds, and a null
 * IhgPeronsData or Ihg makes the getters throw.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgPersonsDataPresenter : BasePresenter
    {
        #region Constructor
        public IhgPersonsDataPresenter(IIhgPersonsDataView view) : base(view)
        {
        }
        #endregion

        #region Properties
        public IhgPowerPersonsUnit IhgPowerPersonsUnit
        {
            get { return ((IIhgPersonsDataView)View).IhgPeronsData.Ihg.Unit; }
        }

        public ActivityType ActivityType
        {
            get { return ((IIhgPersonsDataView)View).IhgPeronsData.Ihg.ActivityType; }
        }

        public ClothingType CloTypeSummer
        {
            get { return ((IIhgPersonsDataView)View).IhgPeronsData.Ihg.CloTypeSummer; }
        }


        public ClothingType CloTypeWinter
        {
            get { return ((IIhgPersonsDataView)View).IhgPeronsData.Ihg.CloTypeWinter; }
        }
        #endregion
    }
}
