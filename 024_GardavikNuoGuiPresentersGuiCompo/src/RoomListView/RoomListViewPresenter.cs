/*
 * Presents a room grid and a template picker, and keeps both in step with the current project
 * version and with which calculation modules and exposed data are in use. Init wires view and
 * event-aggregator handlers, then loads rooms, per-type value lists and the template combo box;
 * DeInit removes those handlers again. Choosing a template key in the view rebuilds a
 * value-to-label dictionary for that key and hands it back to the view. Keys are either fixed
 * names or full keys of the form "Aspect <guid>" or "Group <guid>", built and parsed by the two
 * static helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.Plugin.Framework;
using CouplingLevel = Gardavik.Plugin.Framework.CouplingLevel;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomListView
{
    public class RoomListViewPresenter : PresenterBase
    {
        private readonly IRoomListView _view;
        /// <summary>
        /// Last key passed to UpdateTemplateList, kept so a change in the observed aspect template
        /// list can rebuild the same selection.
        /// </summary>
        private string _selectedAspectTemplateKey;
        private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;
        /// <summary>
        /// Aspect template list currently observed for ListChanged; replaced each time an "Aspect"
        /// full key is selected, and detached in UnsubscribeFromExternalEvents.
        /// </summary>
        private BindingList<AspectTemplate> _aspectTemplates;
        private readonly AspectTemplateContainer _aspectTemplateContainer;
        private readonly EventAggregator _eventAggregator;

        public RoomListViewPresenter(IRoomListView view,
            AspectTemplateContainer aspectTemplateContainer,
            ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions,
            EventAggregator eventAggregator,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
            _view = view;
            _aspectTemplateContainer = aspectTemplateContainer;
            _aspectDefinitions = aspectDefinitions;
            _eventAggregator = eventAggregator;
        }

        public override void Init()
        {
            // The base is initialised first, and handlers are attached before the grid and combo
            // box are filled.
            base.Init();
            
            SubscribeToExternalEvents();
            SetGridDataSource();
            SetGridValueLists();
            SetTemplateComboBox();
        }

        public override void DeInit()
        {
            // Handlers are removed before the base tears down, while the view and aggregator
            // references are still in use.
            UnsubscribeFromExternalEvents();
            
            base.DeInit();
        }

        private void SubscribeToExternalEvents()
        {
            _view.TemplateSelected += ViewOnAspectTemplateSelected;
            _view.UpdateUserControl += ViewOnUpdateUserControl;
            _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Subscribe(CalculationModuleInfoChanged);
            _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Subscribe(HandleShowGeometrySupportViewRequestEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Each source is checked for null, and the aspect template list is only set once an
            // "Aspect" key has been selected, so DeInit also works when no such key was ever
            // chosen.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Unsubscribe(CalculationModuleInfoChanged);
                _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Unsubscribe(HandleShowGeometrySupportViewRequestEvent);
            }

            if (_view != null)
            {
                _view.TemplateSelected -= ViewOnAspectTemplateSelected;
                _view.UpdateUserControl -= ViewOnUpdateUserControl;
            }

            if (_aspectTemplates != null)
            {
                _aspectTemplates.ListChanged -= AspectTemplatesOnListChanged;
            }
        }

        private void CalculationModuleInfoChanged(CalculationModuleInfoPayload obj)
        {
            // Module info changes can alter the availability flags that feed the combo box, so the
            // combo box is rebuilt from fresh flags.
            SetTemplateComboBox();
        }

        private void ViewOnAspectTemplateSelected(object sender, KeyEventArgs keyEventArgs)
        {
            UpdateTemplateList(keyEventArgs.Key);
        }

        private void ViewOnUpdateUserControl(object sender, EventArgs eventArgs)
        {
            foreach (var item in GetListKeysVisibility())
            {
                // The view receives the negation of each availability flag; for example
                // "EmissionDhw" is always false in the dictionary, so SetColumnVisibility gets
                // true for it, while "InputState" always passes false.
                _view.SetColumnVisibility(item.Key, !item.Value);
            }
        }

        /// <summary>
        /// Keys here are the same fixed names that UpdateTemplateList switches on. For example, if
        /// only geometry exposed data is in use and no module is, "UseInCalculations" is true,
        /// "RoomRequirements", "Organisation", "Ventilation" and "Emission" are false, and the four
        /// constant entries keep their values.
        /// </summary>
        private IDictionary<string, bool> GetListKeysVisibility()
        {
            var isBesAvailable = ModuleIsLicensedAndUsed(CalculationModuleType.DynamicBuildingSimulationEngine);
            var isEsaBasicAvailable = ModuleIsLicensedAndUsed(CalculationModuleType.EnergyEngineBasic);
            var vertisAvailable = ModuleIsLicensedAndUsed(CalculationModuleType.VentilationModel);

            var useVentilationAvailable = ExposedDataIsUsed(ExposedDataType.VentilationDemand);
            var useEmissionHeatingAvailable = ExposedDataIsUsed(ExposedDataType.EmissionHeatingSupply);
            var useEmissionCoolingAvailable = ExposedDataIsUsed(ExposedDataType.EmissionCoolingExtraction);
            var useEmissionDhwAvailable = ExposedDataIsUsed(ExposedDataType.EmissionDhw);
            var useGeometryAvailable = ExposedDataIsUsed(ExposedDataType.Geometry);

            // Shared by Organisation, Ventilation and Emission, each of which also opens for one
            // extra kind of exposed data.
            var isCalcEngineAvailable = isBesAvailable || isEsaBasicAvailable || vertisAvailable;

            return new Dictionary<string, bool>
            {
                {"InputState", true},
                {"UseInCalculations", isBesAvailable || isEsaBasicAvailable || vertisAvailable || useGeometryAvailable},
                {"RoomRequirements", isBesAvailable || isEsaBasicAvailable || vertisAvailable},
                {"EmissionDhw", false},
                {"Building", true},
                {"EpgSpace", true},
                {"Organisation", isCalcEngineAvailable || useEmissionCoolingAvailable},
                {"Architectural", true},
                {"Ventilation", isCalcEngineAvailable || useVentilationAvailable || useEmissionHeatingAvailable},
                {"Emission", isCalcEngineAvailable || useEmissionDhwAvailable}
            };
        }

        private void AspectTemplatesOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            // Any add, remove or item change in the observed list re-runs the last selection so
            // the value list shown by the view stays current.
            UpdateTemplateList(_selectedAspectTemplateKey);
        }

        private void SetGridDataSource()
        {
            // The grid is bound to the current version's room collection as it stands when Init
            // runs.
            _view.SetRooms(ProjectManager.CurrentProjectVersion.Rooms);
        }

        private void SetGridValueLists()
        {
            var templates = PresenterHelper.GetTemplateFromInputMode(ComponentInputModeType.ProjectRegular);

            // An empty data member makes each BindingSource bind to the collection itself; the
            // view links each data type to its source list.
            _view.SetValueList(typeof (OrganisationData), new BindingSource(templates.OrganisationTemplates, string.Empty));
            _view.SetValueList(typeof(VentilationData), new BindingSource(templates.VentilationTemplates, string.Empty));
            _view.SetValueList(typeof(EmissionData), new BindingSource(templates.EmissionTemplates, string.Empty));
            _view.SetValueList(typeof(EmissionDhwData), new BindingSource(templates.EmissionDhwTemplates, string.Empty));
            _view.SetValueList(typeof(ArchitecturalData), new BindingSource(templates.ArchitecturalTemplates, string.Empty));
            _view.SetValueList(typeof(RoomRequirementsData), new BindingSource(templates.RoomRequirementsTemplates, string.Empty));
            _view.SetValueList(typeof(Building), new BindingSource(ProjectManager.CurrentProjectVersion.Buildings, string.Empty));
            _view.SetValueList(typeof(EpgSpace), new BindingSource(ProjectManager.CurrentProjectVersion.EpgSpaces, string.Empty));
        }

        private void SetTemplateComboBox()
        {
            // Visibility flags and room-level aspect templates are read fresh on every call.
            _view.SetTemplateComboBox(GetListKeysVisibility(), GetAspectTemplates());
        }

        /// <summary>
        /// Keeps only definitions marked as templates whose coupling level is Room, copied into a
        /// new list.
        /// </summary>
        internal IList<AspectDefinitionBase> GetAspectTemplates()
        {
            return _aspectDefinitions
                .Where(x => x.IsTemplate && x.CouplingSpecification.CouplingLevel == CouplingLevel.Room).ToList();
        }

        private void UpdateTemplateList(string selectedAspectTemplateKey)
        {
            // Stored before the switch so AspectTemplatesOnListChanged can repeat this call with
            // the same key.
            _selectedAspectTemplateKey = selectedAspectTemplateKey;
            // Keys are the objects the view offers as values and entries are display labels; Add
            // throws on a duplicate key, so each source collection must hold each object only
            // once.
            var pairs = new Dictionary<object, string>();
            switch (selectedAspectTemplateKey)
            {
                case "Ventilation":
                    foreach (VentilationTemplate other in ProjectManager.CurrentProjectVersion.Templates.VentilationTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "Organisation":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Templates.OrganisationTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "RoomRequirements":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Templates
                        .RoomRequirementsTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "Architectural":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Templates.ArchitecturalTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "Emission":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Templates.EmissionTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "EmissionDhw":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Templates.EmissionDhwTemplates)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "InputState":
                    foreach (var keyValuePair in ResourceEnumConverter.GetValues(typeof(InputStateType)))
                    {
                        pairs.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                    break;
                case "Building":
                    foreach (var other in ProjectManager.CurrentProjectVersion.Buildings)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "EpgSpace":
                    foreach (var other in ProjectManager.CurrentProjectVersion.EpgSpaces)
                    {
                        pairs.Add(other, other.Name);
                    }
                    break;
                case "UseInCalculations":
                    // Booleans serve as the values here, mapped to localized yes/no labels.
                    pairs.Add(true, RoomListViewPresenterResource.TemplatesCalculateYes);
                    pairs.Add(false, RoomListViewPresenterResource.TemplatesCalculateNo);
                    break;
                default:
                    // Anything that is not a fixed name is treated as a full key; a key that does
                    // not parse, or whose prefix is neither "Aspect" nor "Group", leaves the
                    // dictionary empty. The key must not be null, because TryParseFullKey calls
                    // Split on it.
                    ValueTuple<string, Guid> parsed;
                    if (TryParseFullKey(selectedAspectTemplateKey, out parsed))
                    {
                        if (parsed.Item1 == "Aspect")
                        {
                            if (_aspectTemplates != null)
                            {
                                // The handler moves off the old list before switching, so only one
                                // list at a time triggers a rebuild.
                                _aspectTemplates.ListChanged -= AspectTemplatesOnListChanged;
                            }
                            
                            _aspectTemplates = _aspectTemplateContainer.GetAspectTemplates(parsed.Item2);

                            _aspectTemplates.ListChanged += AspectTemplatesOnListChanged;

                            foreach (var template in _aspectTemplates)
                            {
                                pairs.Add(template, template.Name);
                            }
                        }
                        else if (parsed.Item1 == "Group")
                        {
                            // Groups whose definition id matches the Guid from the full key; none
                            // matching gives an empty list.
                            foreach (var g in ProjectManager.CurrentProjectVersion.Groups.Where(x => x.DefinitionId == parsed.Item2))
                            {
                                pairs.Add(g, g.Name);
                            }
                        }
                    }
                    break;
            }

            // The view is always updated, even with an empty dictionary.
            _view.UpdateTemplateValueList(pairs);
        }

        public static string CreateFullKey(string key, Guid definitionId)
        {
            // Joins the key and the Guid with one space; Guid's default string form has no spaces,
            // so TryParseFullKey can split it back as long as the key itself has none.
            return string.Format("{0} {1}", key, definitionId);
        }

        public static bool TryParseFullKey(string fullKey, out ValueTuple<string, Guid> parsed)
        {
            // Exactly two space-separated parts are required: "Aspect" alone gives one part, and a
            // key with an inner space gives three, and both fail.
            var split = fullKey.Split(' ');
            if (split.Length == 2)
            {
                // The name part is set before the Guid check; if the Guid fails to parse, the code
                // falls through and resets it below.
                parsed.Item1 = split[0];
                if (Guid.TryParse(split[1], out parsed.Item2))
                {
                    return true;
                }
            }
            
            // Both fields are reset on failure, so callers see null and Guid.Empty; for example
            // "Aspect abc" splits into two parts but fails the Guid parse and ends here.
            parsed.Item1 = null;
            parsed.Item2 = Guid.Empty;
            return false;
        }

        private void HandleShowGeometrySupportViewRequestEvent(object obj)
        {
            // The payload is ignored; the request is just forwarded to the view.
            _view.ShowGeometrySupportView();
        }
    }
}
