/*
 * Drives an organisation view. The constructor chooses what the view lists and binds four library
 * lists. SetObject then points the view at a Room's organisation, and later calls act on the group
 * the view marks as current. Validity checks combine the group's IhgType with project settings and
 * licensed modules. Schedule edits go through the undo manager, and new groups take default names
 * from texts the view supplies. All group and data state lives in the view; the presenter caches
 * none of it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganisationView
{
    public class OrganisationViewPresenter : PresenterTemplateBase
    {
        public OrganisationViewPresenter(IOrganisationView view) : base(view)
        {
            // In template-select mode the view gets the Aspect<OrganisationData> type instead of a
            // list. In every other mode it gets the organisation templates for the view's own
            // input mode.
            view.SetSource(view.ViewInputMode == ComponentInputModeType.TemplateSelectView? (object)typeof(Aspect<OrganisationData>) : GetTemplateList(false));
            // Template-select mode has no library set of its own, so the project libraries feed
            // the bindings below.
            var inputMode = view.ViewInputMode == ComponentInputModeType.TemplateSelectView ? ComponentInputModeType.Project : view.ViewInputMode;
            var libraries = PresenterHelper.GetLibraryFromInputMode(inputMode);
            // Each BindingSource wraps a whole library with an empty data member, so the view can
            // offer schedules and IHG library entries as choices.
            view.BindingSourceScheduleDataExtended = new System.Windows.Forms.BindingSource(libraries.FractionScheduleLibrary, "");
            view.BindingSourcePersons = new System.Windows.Forms.BindingSource(libraries.IhgPersonsLibrary, "");
            view.BindingSourceLighting = new System.Windows.Forms.BindingSource(libraries.IhgLightingLibrary, "");
            view.BindingSourceEquipment = new System.Windows.Forms.BindingSource(libraries.IhgEquipmentLibrary, "");
        }

        /// <summary>
        /// Read from the view on every access, so it follows the view's current data and selection.
        /// </summary>
        private OrganisationData OrganisationData
        {
            get { return ((IOrganisationView)View).OrganisationData; }
        }

        private OrganisationGroup OrganisationGroup
        {
            get { return ((IOrganisationView)View).CurrentOrganisationGroup; }
        }
        public int OrganisationGroupCount
        {
            get
            {
                return OrganisationData.OrganisationIhg.Groups.Count;
            }
        }

        /// <summary>
        /// With forceProjectLibrary true the project templates are returned whatever the view's
        /// mode; otherwise the view's input mode picks the template set.
        /// </summary>
        private object GetTemplateList(bool forceProjectLibrary)
        {
            return PresenterHelper.GetTemplateFromInputMode(forceProjectLibrary? ComponentInputModeType.Project : ((IViewComponentBase)View).ViewInputMode).OrganisationTemplates;
        }

        public override void SetObject(DomainObject domainObject)
        {
            // The base call runs first. A non-Room argument then throws, and a Room makes its
            // Organisation the view's source.
            base.SetObject(domainObject);
            var source = domainObject as Room;
            if (source == null)
                throw new Exception("domainObject should be of type 'Room'!");

            ((IViewBindableBase)View).SetSource(source.Organisation);
        }

        public sealed override object GetTemplateList()
        {
            // This overload always takes templates from the project, unlike the constructor, which
            // follows the view's mode.
            return GetTemplateList(true);
        }

        public bool GroupIhgIsValid(ComponentInputModeType inputMode)
        {
            // With no current group the result stays false. Lighting groups are always valid.
            // Persons and equipment groups are valid only when cooling-need or building-simulation
            // calculation is in use for inputMode. Any other IhgType throws.
            var result = false;
            if (OrganisationGroup != null)
            {
                switch (OrganisationGroup.IhgType)
                {
                    case IhgType.Equipment:
                        result = CoolingNeedUsed(inputMode) || BuildingSimulationUsed(inputMode);
                        break;
                    case IhgType.Lighting:
                        result = true;
                        break;
                    case IhgType.Persons:
                        result = CoolingNeedUsed(inputMode) || BuildingSimulationUsed(inputMode);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return result;
        }

        public bool GroupScheduleIsValid(ComponentInputModeType inputMode)
        {
            // True only when a group is current, it has an occupancy period, and cooling-need or
            // building-simulation calculation is in use.
            return OrganisationGroup != null && OrganisationGroup.OccupancyPeriod != null && (CoolingNeedUsed(inputMode) || BuildingSimulationUsed(inputMode));
        }

        public int[,] GetGroupScheduleDataArray()
        {
            // Converts the current group's occupancy schedule into the grid array the view edits;
            // SetScheduleDataGroup does the reverse.
            return ControlsHelper.ScheduleDataToArray(OrganisationGroup.OccupancyPeriod.Data);
        }

        public void SetScheduleDataGroup(int[,] values)
        {
            if (OrganisationGroup == null)
                return;

            // The change runs inside a named undo step and is committed before the scope closes,
            // so it undoes as one action.
            using (UndoRedoManager.Instance.Start("Tijdschema wijzigen"))
            {
                OrganisationGroup.OccupancyPeriod.Data = ControlsHelper.ArrayToScheduleDataFraction(values);
                UndoRedoManager.Instance.Commit();
            }
        }

        public void AddGroup(IhgType ihgType)
        {
            var view = (IOrganisationView)View;
            var organisationData = view.OrganisationData;
            // AddNew appends a group to the organisation's list. Its type is set before naming,
            // and a type outside the three cases keeps whatever name AddNew gave it.
            var organisationGroup = (OrganisationGroup)organisationData.OrganisationIhg.Groups.AddNew();
            organisationGroup.IhgType = ihgType;
            switch (ihgType)
            {
                case IhgType.Persons:
                    organisationGroup.Name = view.GetPersonsText();
                    break;
                case IhgType.Lighting:
                    organisationGroup.Name = view.GetLightingText();
                    break;
                case IhgType.Equipment:
                    organisationGroup.Name = view.GetEquipmentText();
                    break;
            }
        }

        public void GenerateName()
        {
            if (OrganisationGroup == null)
                return;

            var view = (IOrganisationView)View;
            var text = string.Empty;
            var libraryName = string.Empty;
            switch (OrganisationGroup.IhgType)
            {
                case IhgType.Persons:
                    text = view.GetPersonsText();
                    libraryName = view.GetPersonsLibraryName();
                    break;
                case IhgType.Lighting:
                    text = view.GetLightingText();
                    libraryName = view.GetLightingLibraryName();
                    break;
                case IhgType.Equipment:
                    text = view.GetEquipmentText();
                    libraryName = view.GetEquipmentLibraryName();
                    break;
            }
            // For example, text "Persons" with library name "Office" becomes "Persons - Office";
            // an empty library name leaves the plain text.
            if (libraryName != string.Empty)
                text = text + " - " + libraryName;

            OrganisationGroup.Name = text;
        }

        public bool BuildingSimulationUsed(ComponentInputModeType inputMode)
        {
            // Library mode skips the project setting, but the licence bit is required in every
            // mode. For example, Library mode without the BuildingSimulation bit gives false.
            return (inputMode == ComponentInputModeType.Library || ProjectManager.CurrentProjectVersion.Settings.ProjectUsesBuildingSimulation) && (ProjectManager.LicensedModules & Config.LicensedModuleConfig.BuildingSimulation) == Config.LicensedModuleConfig.BuildingSimulation;
        }

        public bool CoolingNeedUsed(ComponentInputModeType inputMode)
        {
            // Same rule as BuildingSimulationUsed, applied to the cooling-need setting and licence
            // bit.
            return (inputMode == ComponentInputModeType.Library || ProjectManager.CurrentProjectVersion.Settings.ProjectUsesCoolingNeedCalculation) && (ProjectManager.LicensedModules & Config.LicensedModuleConfig.CoolingNeedCalculation) == Config.LicensedModuleConfig.CoolingNeedCalculation;
        }
    }
}
